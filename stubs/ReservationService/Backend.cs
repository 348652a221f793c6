// Stands in for the rental company's reservation web service logic: the operations the app's SoapService calls,
// worked out from data.json and from what earlier calls stored (reservations, members, card transactions).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ReservationService
{
    class Backend
    {
        class Args
        {
            readonly Dictionary<string, string> _values;
            public Args(Dictionary<string, string> values) { _values = values; }
            public string this[string key] => _values.TryGetValue(key, out var value) ? value : "";
            public int Int(string key) => int.TryParse(this[key].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : 0;
            public bool Bool(string key) => this[key].Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || this[key].Trim() == "1";
        }

        class Rent { public Place Pickup, Return; public DateTime From, To; public int Days; public string Currency; public double Rate; }
        class Quote { public int Days; public double DailyBase, Daily, DailyNow, OneWay; public double TotalBase => R(DailyBase * Days + OneWay); public double Total => R(Daily * Days + OneWay); public double TotalNow => R(DailyNow * Days + OneWay); }
        class Booking { public string No; public Car Car; public DateTime From, To; public Member Member; public object Info; }
        class Member { public string Email, Password, Name, Surname, Telephone; public int Vip; }
        class Transaction { public string CallBackUrl, OrderNo, Auth; public bool Approved, Completed; }

        static readonly JsonSerializerSettings Json = new JsonSerializerSettings { DateFormatString = "yyyy-MM-ddTHH:mm:ss" };
        static readonly string[] VipNames = { "Waiting for documents", "Waiting for approval", "Not a VIP member", "Approved" };
        const string SessionEnded = "Your session has ended; please log in again.";
        readonly Data _data;
        readonly Server _server;
        readonly Dictionary<string, Func<Args, object>> _operations;
        readonly List<Booking> _bookings = new List<Booking>();
        readonly Dictionary<string, Member> _members = new Dictionary<string, Member>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Member> _tokens = new Dictionary<string, Member>();
        readonly Dictionary<string, Transaction> _transactions = new Dictionary<string, Transaction>();
        readonly Random _random = new Random();
        int _lastNo;

        public Backend(Data data, Server server)
        {
            _data = data;
            _server = server;
            _operations = new Dictionary<string, Func<Args, object>>
            {
                ["GET_SETTINGS"] = GetSettings, ["GET_LOCATIONS"] = GetLocations, ["GET_VEHICLES_V2"] = GetVehicles,
                ["GET_VEHICLE_EXTRAS_V2"] = GetExtras, ["GET_SUMMARY_V2"] = GetSummary, ["GET_PAYMENT_SETTINGS"] = GetPaymentSettings,
                ["POST_RESERVATION"] = PostReservation, ["GET_RESERVATION"] = GetReservation, ["GET_RESERVATION_V2"] = GetReservations,
                ["GET_AGENCIES"] = GetAgencies, ["POST_LOGIN_CREATE"] = Signup, ["GET_LOGIN"] = Login, ["POST_LOGIN_PASSWD"] = ChangePassword,
                ["POST_LOGIN_UPDATE"] = UpdateMember, ["GET_COUNTRY"] = GetCountries, ["GET_VENDOR_INFO"] = GetVendorInfo,
                ["POST_3D_SECURE_CONTROL"] = ThreeDSecureControl
            };
        }

        // The JSON answer of an operation, or null when there is no such operation.
        public string Call(string operation, Dictionary<string, string> values)
        {
            return _operations.TryGetValue(operation, out var run) ? JsonConvert.SerializeObject(run(new Args(values)), Json) : null;
        }

        static double R(double value) => Math.Round(value, 2, MidpointRounding.AwayFromZero);
        static object Ok(string message) => new { ReturnCode = "0", Message = message };
        static object Fail(string message) => new { ReturnCode = "1", Message = message };
        static DateTime Now() => new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);

        // Dates come as dd/MM/yyyy with the sender's date separator, times as "9:30:00" or "09:30".
        static bool At(string date, string time, out DateTime at)
        {
            at = default(DateTime);
            string[] parts = date.Trim().Split('/', '.', '-');
            if (parts.Length != 3 || !int.TryParse(parts[0], out int day) || !int.TryParse(parts[1], out int month) || !int.TryParse(parts[2], out int year)
                || month < 1 || month > 12 || year < 1 || year > 9999 || day < 1 || day > DateTime.DaysInMonth(year, month))
                return false;
            TimeSpan clock = TimeSpan.Zero;
            if (time.Trim() != "" && (!TimeSpan.TryParse(time.Trim(), CultureInfo.InvariantCulture, out clock) || clock < TimeSpan.Zero || clock.TotalDays >= 1))
                return false;
            at = new DateTime(year, month, day) + clock;
            return true;
        }

        Rent Period(Args a, out string error)
        {
            var r = new Rent { Currency = a["CURRENCYISOCODE"].Trim().ToUpperInvariant() };
            r.Pickup = _data.Places.FirstOrDefault(p => p.Id == a.Int("PICKUPLOCATIONID"));
            r.Return = _data.Places.FirstOrDefault(p => p.Id == a.Int("RETURNLOCATIONID"));
            if (r.Currency == "")
                r.Currency = _data.BaseCurrency;
            error = null;
            if (r.Pickup == null || r.Return == null)
                error = "Unknown pickup or return place.";
            else if (!At(a["PICKUPDATE"], a["PICKUPTIME"], out r.From) || !At(a["RETURNDATE"], a["RETURNTIME"], out r.To))
                error = "Invalid pickup or return date or time.";
            else if (r.To < r.From)
                error = "The return must come after the pickup.";
            else if (!_data.Rates.TryGetValue(r.Currency, out r.Rate))
                error = $"Unknown currency {r.Currency}.";
            else
                r.Days = Math.Max(1, (int)Math.Ceiling((r.To - r.From).TotalHours / 24));
            return r;
        }

        Car CarOf(Args a, Rent r) => _data.Cars.FirstOrDefault(c => c.Id == a.Int("VEHICLEID") && c.Vendor == a.Int("VENDORID") && c.Places.Contains(r.Pickup.Id));
        Coupon CouponOf(string code) => _data.Coupons.FirstOrDefault(c => c.Code.Equals(code.Trim(), StringComparison.OrdinalIgnoreCase));
        bool IsFree(Car c, Rent r) => r.Days >= c.MinDays && _bookings.Count(b => b.Car == c && b.From < r.To && r.From < b.To) < c.Units;

        Quote Price(Car c, Rent r)
        {
            var q = new Quote { Days = r.Days, DailyBase = R(c.Daily * r.Rate), OneWay = r.Pickup == r.Return ? 0 : R(_data.OneWayFee * r.Rate) };
            q.Daily = R(q.DailyBase * (1 - c.Discount / 100));
            q.DailyNow = R(q.Daily * (1 - c.PayNowDiscount / 100));
            return q;
        }

        // EXTRAIDLIST is "id-count,id-count"; pieces that are not id-count of a known extra are left out.
        double ExtrasPrice(string list, Rent r, out string text)
        {
            var chosen = list.Split(',').Select(p => p.Trim().Split('-')).Where(p => p.Length == 2 && int.TryParse(p[0], out _) && int.TryParse(p[1], out _))
                .Select(p => new { Extra = _data.Extras.FirstOrDefault(e => e.Id == int.Parse(p[0])), Count = Math.Max(1, int.Parse(p[1])) })
                .Where(x => x.Extra != null).ToList();
            text = string.Join(", ", chosen.Select(x => $"{x.Extra.Name} x{x.Count}"));
            return R(chosen.Sum(x => R(x.Extra.Price * r.Rate) * x.Count * (x.Extra.PerDay == 1 ? r.Days : 1)));
        }

        object GetSettings(Args a)
        {
            var s = _data.Settings;
            return new
            {
                ReturnCode = "0", Message = "", AgentTelephone = s.AgentTelephone, AgentAddress = s.AgentAddress, DefaultVendorWhatsappTelephone = s.WhatsappTelephone,
                DefaultVendorId = s.VendorId.ToString(), DefaultDomainId = s.DomainId.ToString(), Languages = s.Languages.Select(l => new { LanguageId = l })
            };
        }

        object GetLocations(Args a) =>
            new { ReturnCode = "0", Message = "", Locations = _data.Places.Select(p => new { LOCATIONID = p.Id, LOCATIONNAME = p.Name, ISAIRPORT = p.Airport }) };

        object GetCountries(Args a) =>
            new { ReturnCode = "0", Message = "", CountryInfo = _data.Countries.Select(c => new { CountryName = c.Name, CountryPhoneCode = c.PhoneCode }) };

        object GetVehicles(Args a)
        {
            Rent r = Period(a, out string error);
            if (error != null)
                return Fail(error);
            return new
            {
                ReturnCode = "0", Message = "",
                Vehicles = _data.Cars.Where(c => c.Places.Contains(r.Pickup.Id)).Select(c =>
                {
                    Quote q = Price(c, r);
                    return new
                    {
                        VENDORID = c.Vendor, VEHICLEID = c.Id, PICKUPLOCATIONID = r.Pickup.Id, RETURNLOCATIONID = r.Return.Id,
                        VENDORPICKUPLOCATIONID = r.Pickup.VendorPlaceId, VENDORPICKUPLOCATIONTYPEID = r.Pickup.Airport ? 2 : 1,
                        VENDORRETURNLOCATIONID = r.Return.VendorPlaceId, VENDORRETURNLOCATIONTYPEID = r.Return.Airport ? 2 : 1,
                        VEHICLETYPEID = c.Type, TRANSMISSIONTYPEID = c.Transmission, VEHICLECATEGORYID = c.CategoryId, PASSENGERQUANTITYID = c.Passengers,
                        FUELTYPEID = c.Fuel, BAGGAGEQUANTITYID = c.Baggage, ISAVAILABLE = IsFree(c, r),
                        ADVANCEPAYMENTTYPE = c.AdvancePayment, CREDITCARDPAYMENTTYPE = c.CardPayment, DELIVERYPAYMENTACTIVE = c.Delivery,
                        VEHICLENAME = c.Name, VEHICLEIMAGES = new[] { new { VEHICLEIMAGE = _server.BaseUrl + "images/" + c.Image } },
                        RENTALDURATION = r.Days, MINIMUMRENTALDURATIONDAYS = c.MinDays, TRANSMISSIONTYPE = _data.Transmissions[c.Transmission],
                        FUELTYPE = _data.Fuels[c.Fuel], VEHICLECATEGORY = c.Category, BAGGAGEQUANTITY = c.Baggage.ToString(), PASSENGERQUANTITY = c.Passengers.ToString(),
                        RENTALCONDITIONS = c.Conditions.Select(n => new { RENTALCONDITIONNAME = n }),
                        DAILYPRICEBASE = q.DailyBase, TOTALPRICEBASE = q.TotalBase, DAILYPRICE = q.Daily, TOTALPRICE = q.Total,
                        DAILYPRICEPAYNOW = q.DailyNow, TOTALPRICEPAYNOW = q.TotalNow, ONEWAYFEE = q.OneWay
                    };
                })
            };
        }

        object GetExtras(Args a)
        {
            Rent r = Period(a, out string error);
            Car car = error == null ? CarOf(a, r) : null;
            if (error != null || car == null)
                return Fail(error ?? "Unknown vehicle.");
            return new
            {
                ReturnCode = "0", Message = "", Vehicles = new[] { new { VEHICLEID = car.Id, RENTALDURATION = r.Days } },
                Extras = _data.Extras.Select(e => new
                {
                    EXTRAID = e.Id, EXTRANAME = e.Name, EXTRADESCRIPTION = e.Description, EXTRATYPE = e.Type, EXTRAPERDAY = e.PerDay,
                    EXTRAQUANTITYINCREASABLE = e.Increasable ? "True" : "False", PRICE = R(e.Price * r.Rate)
                })
            };
        }

        object GetSummary(Args a)
        {
            Rent r = Period(a, out string error);
            Car car = error == null ? CarOf(a, r) : null;
            Coupon coupon = a["PARAM1"].Trim() == "" ? null : CouponOf(a["PARAM1"]);
            if (error == null && car == null)
                error = "Unknown vehicle.";
            if (error == null && a["PARAM1"].Trim() != "" && coupon == null)
                error = $"The coupon {a["PARAM1"].Trim()} is not valid.";
            if (error != null)
                return Fail(error);
            Quote q = Price(car, r);
            double extras = ExtrasPrice(a["EXTRAIDLIST"], r, out _), factor = 1 - (coupon?.Percent ?? 0) / 100;
            return new
            {
                ReturnCode = "0", Message = coupon == null ? "" : $"{coupon.Percent}% discount applied.",
                Vehicles = new[] { new { VEHICLEID = car.Id, RENTALDURATION = r.Days, DISCOUNTTOTALPRICE = R((q.Total + extras) * factor), DISCOUNTTOTALPRICEPAYNOW = R((q.TotalNow + extras) * factor) } }
            };
        }

        object GetPaymentSettings(Args a)
        {
            string bin = new string(a["BINNO"].Where(char.IsDigit).Take(6).ToArray());
            Bank bank = _data.Banks.FirstOrDefault(b => b.Bin == bin);
            if (bank == null)
                return new { ReturnCode = "1", Message = "No bank takes cards with this number.", Bank = new object[0] };
            return new { ReturnCode = "0", Message = "", Bank = new[] { new { BANKID = bank.BankId, BANKVENDORID = bank.BankVendorId, THREEDSTATUS = bank.ThreeDStatus } } };
        }

        object ThreeDSecureControl(Args a)
        {
            string key = Guid.NewGuid().ToString("N");
            bool approved = Payment.Approve;
            _transactions[key] = new Transaction { CallBackUrl = a["CALLBACKURL"].Trim(), OrderNo = a["ORDERNO"], Auth = _random.Next(100000, 1000000).ToString(), Approved = approved };
            Console.WriteLine($"ReservationService: 3-D Secure control of order {a["ORDERNO"]} for {a["PAYMENTAMOUNT"]} {a["CURRENCYISOCODE"]}: {(approved ? "approved by a test" : "declined")}");
            return new { ReturnCode = approved ? "0" : "1", Message = approved ? "" : Payment.Declined, ThreeDsHtmlKey = key };
        }

        // Where the 3-D Secure page sends the browser: the callback with the outcome, or null for an unknown key.
        public string ThreeDSecurePage(string key)
        {
            if (key == null || !_transactions.TryGetValue(key, out Transaction t))
                return null;
            string url = t.CallBackUrl + (t.CallBackUrl.Contains("?") ? "&" : "?");
            if (!t.Approved)
                return url + "successfully=false&Mdtext=" + Uri.EscapeDataString(Payment.Declined);
            t.Completed = true;
            return url + $"successfully=true&Status=Y&Auth={t.Auth}&Level=3D&Txnid={key}&Md={Uri.EscapeDataString(t.OrderNo)}";
        }

        // A card charge goes through only when a test approved it and, with 3-D Secure, after an approved 3-D page (Txnid in PARAM4VALUE).
        bool IsPaid(Args a) =>
            Payment.Approve && (!a.Bool("THREEDPAYMENTACTIVE") || (_transactions.TryGetValue(a["PARAM4VALUE"].Trim(), out Transaction t) && t.Approved && t.Completed));

        object PostReservation(Args a)
        {
            var missing = new[] { "CUSTOMERNAME", "CUSTOMERSURNAME", "CUSTOMEREMAIL", "CUSTOMERTELEPHONE" }.Where(k => a[k].Trim() == "").ToList();
            if (missing.Count > 0)
                return Fail("Required fields are missing: " + string.Join(", ", missing) + ".");
            bool card = a.Bool("CREDITCARDPAYMENTTYPEACTIVE") || a.Bool("ADVANCEPAYMENTTYPEACTIVE"), advance = a.Bool("ADVANCEPAYMENTTYPEACTIVE");
            Rent r = Period(a, out string error);
            Car car = error == null ? CarOf(a, r) : null;
            Coupon coupon = a["PARAM10VALUE"].Trim() == "" ? null : CouponOf(a["PARAM10VALUE"]);
            if (error == null && car == null)
                error = "Unknown vehicle.";
            else if (error == null && !IsFree(car, r))
                error = "The vehicle is not available for these dates.";
            else if (error == null && a["PARAM10VALUE"].Trim() != "" && coupon == null)
                error = $"The coupon {a["PARAM10VALUE"].Trim()} is not valid.";
            else if (error == null && (card ? car.CardPayment == 0 : !car.Delivery))
                error = card ? "This vehicle cannot be paid by card." : "This vehicle cannot be paid on delivery.";
            else if (error == null && card && !IsPaid(a))
                error = Payment.Declined;
            if (error != null)
                return Fail(error);

            Quote q = Price(car, r);
            double extras = ExtrasPrice(a["EXTRAIDLIST"], r, out string extrasText), factor = 1 - (coupon?.Percent ?? 0) / 100;
            string no = $"GT{DateTime.Now:yyMMdd}{++_lastNo:D4}";
            _tokens.TryGetValue(a["PARAM9VALUE"].Trim(), out Member member);
            var booking = new Booking { No = no, Car = car, From = r.From, To = r.To, Member = member };
            booking.Info = new
            {
                RESERVATIONNO = no, RESERVATIONDATETIME = Now(), RESERVATIONSTATUS = "Confirmed", PDFURL = _server.BaseUrl + "voucher/" + no,
                CUSTOMERINSTUTIONTYPENO = a.Int("CUSTOMERINSTUTIONTYPENO"), CUSTOMERNAME = a["CUSTOMERNAME"].Trim(), CUSTOMERSURNAME = a["CUSTOMERSURNAME"].Trim(),
                CUSTOMEREMAIL = a["CUSTOMEREMAIL"].Trim(), CUSTOMERTELEPHONE = a["CUSTOMERTELEPHONE"].Trim(), CUSTOMERPERSONALNUMBER = a["CUSTOMERPERSONALNUMBER"],
                FLIGHTNOARRIVAL = a["FLIGHTNOARRIVAL"], FLIGHTNODEPARTURE = a["FLIGHTNODEPARTURE"], COMPANYTITLE = a["COMPANYTITLE"],
                COMPANYTAXOFFICE = a["COMPANYTAXOFFICE"], COMPANYTAXNO = a["COMPANYTAXNO"], COMPANYADDRESS = a["COMPANYADDRESS"],
                RENTALDURATION = r.Days, VEHICLENAME = car.Name, VENDORPICKUPLOCATIONNAME = r.Pickup.Name, VENDORRETURNLOCATIONNAME = r.Return.Name,
                PICKUPDATETIME = r.From, RETURNDATETIME = r.To, RESERVATIONEXTRA = extrasText, RESERVATIONINCLUDEDSERVICES = string.Join(", ", car.Conditions),
                DAILYPRICE = card ? q.DailyNow : q.Daily, EXTRAPRICE = extras, ONEWAYFEE = q.OneWay,
                TOTALPRICE = R(((card ? q.TotalNow : q.Total) + extras) * factor), CURRENCYISOCODE = r.Currency,
                PAYMENTTYPE = !card ? "Pay on delivery" : $"{(advance ? "Advance payment" : "Paid")} by credit card: {a["PAIDAMOUNT"]} {r.Currency}"
            };
            _bookings.Add(booking);
            Console.WriteLine($"ReservationService: reservation {no} stored{(a.Bool("SENDMAIL") ? ", confirmation mail to " + a["CUSTOMEREMAIL"].Trim() : "")}");
            return new { ReturnCode = "0", Message = "", Reservation = new[] { new { RESERVATIONNO = no } } };
        }

        object GetReservation(Args a)
        {
            Booking booking = _bookings.FirstOrDefault(b => b.No.Equals(a["RESERVATIONNO"].Trim(), StringComparison.OrdinalIgnoreCase));
            return booking == null ? Fail($"Reservation {a["RESERVATIONNO"].Trim()} not found.") : new { ReturnCode = "0", Message = "", ReservationInfo = new[] { booking.Info } };
        }

        object GetReservations(Args a)
        {
            if (!_tokens.TryGetValue(a["TOKEN"].Trim(), out Member member))
                return Fail(SessionEnded);
            return new { ReturnCode = "0", Message = "", ReservationInfo = _bookings.Where(b => b.Member == member).Select(b => b.Info) };
        }

        public string Voucher(string no)
        {
            Booking booking = _bookings.FirstOrDefault(b => b.No == no);
            return booking == null ? null : string.Join("\n", JObject.FromObject(booking.Info).Properties().Select(p => $"{p.Name}: {p.Value}"));
        }

        object GetAgencies(Args a)
        {
            var agencies = _data.Agencies.Where(g => g.Vendor == a.Int("VENDORID")).Select(g => new { AGENCYNAME = g.Name, AGENCYCOMMISSION = g.Commission }).ToList();
            return new { ReturnCode = agencies.Count > 0 ? "0" : "1", Message = agencies.Count > 0 ? "" : "No agency works for this vendor.", Agencies = agencies };
        }

        object GetVendorInfo(Args a)
        {
            Vendor vendor = _data.Vendors.FirstOrDefault(v => v.Id == a.Int("VENDORID"));
            if (vendor == null)
                return Fail("Unknown vendor.");
            string language = a["LANGISOCODE"].Trim().ToLowerInvariant();
            return new { ReturnCode = "0", Message = "", VendorRentContract = vendor.Contract.TryGetValue(language, out string text) ? text : vendor.Contract["en"] };
        }

        object Signup(Args a)
        {
            string email = a["EMAIL"].Trim();
            if (email == "" || a["PASSWORD"] == "")
                return Fail("E-mail address and password are required.");
            if (_members.ContainsKey(email))
                return Fail($"A member with the e-mail address {email} already exists.");
            _members[email] = new Member
            {
                Email = email, Password = a["PASSWORD"], Name = a["NAME"].Trim(), Surname = a["SURNAME"].Trim(), Telephone = a["TELEPHONE"].Trim(),
                Vip = a["VIPREFERENCENO"].Trim() == "" ? 2 : 1
            };
            return Ok("Your membership has been created.");
        }

        object Login(Args a)
        {
            Member m;
            string email = a["EMAIL"].Trim(), token;
            if (a["ISFORGOTPASSWORD"].Trim() == "1")
            {
                if (!_members.TryGetValue(email, out m))
                    return Fail("No member has this e-mail address.");
                Console.WriteLine($"ReservationService: password reset mail to {m.Email}");
                return Ok($"A mail to reset your password has been sent to {m.Email}.");
            }
            if (email != "")
            {
                if (!_members.TryGetValue(email, out m) || m.Password != a["PASSWORD"])
                    return Fail("Wrong e-mail address or password.");
                _tokens[token = Guid.NewGuid().ToString("N")] = m;
            }
            else if (!_tokens.TryGetValue(token = a["TOKEN"].Trim(), out m))
                return Fail(SessionEnded);
            return new
            {
                ReturnCode = "0", Message = "", Token = token, m.Name, m.Surname, m.Email, m.Telephone,
                VIPStatusId = m.Vip.ToString(), VIPStatusName = VipNames[m.Vip]
            };
        }

        object ChangePassword(Args a)
        {
            if (!_tokens.TryGetValue(a["TOKEN"].Trim(), out Member m))
                return Fail(SessionEnded);
            if (a["NEWPASSWORD"] == "")
                return Fail("The new password is empty.");
            if (a["NEWPASSWORD"] != a["NEWPASSWORDREPLY"])
                return Fail("The new password and its repetition differ.");
            m.Password = a["NEWPASSWORD"];
            return Ok("Your password has been changed.");
        }

        object UpdateMember(Args a)
        {
            if (!_tokens.TryGetValue(a["TOKEN"].Trim(), out Member m))
                return Fail(SessionEnded);
            if (a["NAME"].Trim() == "" || a["SURNAME"].Trim() == "")
                return Fail("Name and surname are required.");
            m.Name = a["NAME"].Trim();
            m.Surname = a["SURNAME"].Trim();
            m.Telephone = a["TELEPHONE"].Trim();
            return Ok("Your profile has been updated.");
        }
    }
}
