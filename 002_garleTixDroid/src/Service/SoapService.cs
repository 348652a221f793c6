/*
 * Android implementation of ISoapService, registered with the Xamarin.Forms DependencyService,
 * that turns request models into the positional arguments of two SOAP client proxies: one for
 * reservations, accounts and lookup data, and one for 3D Secure payment. Every public method
 * follows the same path: check connectivity and return the literal "NO_INTERNET" when offline, run
 * the blocking proxy call on a thread-pool task, then return the raw response string, or an empty
 * string if the call throws. Initialize supplies the key and password sent with every call; until
 * it runs, both are empty strings.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using garleTix.Droid.com.alsanix.payment;
using garleTix.Droid.com.alsanix.resws;
using garleTix.Extensions;
using garleTix.Models.Request;
using garleTix.Provider;
[assembly: Xamarin.Forms.Dependency(typeof(garleTix.Droid.Service.SoapService))]

namespace garleTix.Droid.Service
{
    /// <summary>
    /// Holds one instance of each proxy for its whole lifetime, so every call made through one
    /// SoapService reuses the same client objects and the same stored credentials.
    /// </summary>
    public class SoapService : ISoapService
    {
        /// <summary>
        /// Proxy for reservation, account, lookup and settings operations. Its Url is pointed at
        /// ConstVariables.ServiceUrl in the constructor.
        /// </summary>
        private readonly global::garleTix.Droid.com.alsanix.resws.Service _service;
        /// <summary>
        /// Proxy used only by Post3DSecureControl. Its Url is not set here, so it keeps the proxy's
        /// own default endpoint.
        /// </summary>
        private readonly global::garleTix.Droid.com.alsanix.payment.Service _payment;

        /// <summary>
        /// Credentials passed as the first two arguments of every service call. They stay empty
        /// until Initialize runs, and a later Initialize call replaces them for all subsequent
        /// calls.
        /// </summary>
        private string _apiKey = string.Empty;
        private string _apiPassword = string.Empty;

        public SoapService()
        {
            _service = new global::garleTix.Droid.com.alsanix.resws.Service();
            // Overrides the proxy's endpoint so that all reservation-side calls go to the
            // configured service URL.
            _service.Url = ConstVariables.ServiceUrl;
            _payment = new global::garleTix.Droid.com.alsanix.payment.Service();
        }

        /// <summary>
        /// Returns true only when Android reports an active network that is connected. A null
        /// ConnectivityManager or a null ActiveNetworkInfo yields false. Only the link state is
        /// checked, so a connected network with no real reachability still passes, and the failing
        /// call then ends in the empty-string path.
        /// </summary>
        private bool IsOnline()
        {
            var connectivityManager = (Android.Net.ConnectivityManager)MainActivity.ApplicationContext.GetSystemService(Android.Content.Context.ConnectivityService);
            var networkInfo = connectivityManager?.ActiveNetworkInfo;
            return networkInfo != null && networkInfo.IsConnected;
        }

        /// <summary>
        /// Stores the credentials as given, with no validation, so null or empty values are sent as
        /// they are.
        /// </summary>
        public void Initialize(string apiKey, string apiPassword)
        {
            _apiKey = apiKey;
            _apiPassword = apiPassword;
        }

        public async Task<string> GetLocations(string lang)
        {
            if (!IsOnline())
            {
                // The offline sentinel comes back as an ordinary result string. Callers must
                // compare against this exact text to tell it apart from a service response.
                return "NO_INTERNET";
            }
            string result = string.Empty;
            try
            {
                // Task.Run moves the synchronous SOAP call off the calling thread. The lambda
                // writes into the captured result variable, which is read only after the await
                // completes.
                await Task.Run(() =>
                {
                    result = _service.GET_LOCATIONS(_apiKey, _apiPassword, lang.NullSafeToString());
                });
            }
            catch (Exception)
            {
                // Any exception from the proxy call collapses to an empty string, so callers see
                // no difference between a fault, a transport error or a null argument.
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Asks the service for vehicles matching the pickup and return locations, dates and times.
        /// Location ids come from nested location objects, so a null PickupLocation or
        /// ReturnLocation throws inside the lambda and ends as an empty string.
        /// </summary>
        public async Task<string> GetVehicles(VehicleRequest vR)
        {

            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    // Dates use dd/MM/yyyy with the invariant culture, so the slash is kept
                    // literally and not swapped for a locale date separator. Times use the "g"
                    // standard format without a fixed culture, unlike PostReservation, which sends
                    // a fixed hh:mm.
                    result = _service.GET_VEHICLES(_apiKey, _apiPassword
                            , vR.Language.NullSafeToString()
                            , vR.Currency.NullSafeToString()
                            , vR.PickupLocation.LOCATIONID
                            , vR.ReturnLocation.LOCATIONID
                            , vR.PickupDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                            , vR.ReturnDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                            , vR.PickupTime.ToString("g")
                            , vR.ReturnTime.ToString("g")
                            , vR.Token.NullSafeToString()
                            , vR.Param1.NullSafeToString()
                            , vR.Param2.NullSafeToString()
                            , vR.Param3.NullSafeToString()
                            , vR.Param4.NullSafeToString()
                            , vR.Param5.NullSafeToString()
                            , vR.Param6.NullSafeToString());
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Same argument layout as GetVehicles, plus VendorId and VehicleId after the times. Here,
        /// though, the location ids are taken directly from the request as plain values instead of
        /// from location objects.
        /// </summary>
        public async Task<string> GetVehicleExtras(ExtraRequest eR)
        {

            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_VEHICLE_EXTRAS(_apiKey, _apiPassword, eR.Language.NullSafeToString()
                            , eR.Currency.NullSafeToString()
                            , eR.PickupLocationId
                            , eR.ReturnLocationId
                            , eR.PickupDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                            , eR.ReturnDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                            , eR.PickupTime.ToString("g")
                            , eR.ReturnTime.ToString("g")
                            , eR.VendorId
                            , eR.VehicleId
                            , eR.Token.NullSafeToString()
                            , eR.Param1.NullSafeToString()
                            , eR.Param2.NullSafeToString()
                            , eR.Param3.NullSafeToString()
                            , eR.Param4.NullSafeToString()
                            , eR.Param5.NullSafeToString()
                            , eR.Param6.NullSafeToString());
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Sends a full reservation in one call, including customer, company, flight, payment-type
        /// and card fields. Two payment-type flags are passed as they are; every other field goes
        /// through NullSafeToString.
        /// </summary>
        public async Task<string> PostReservation(ReservationPostRequest rPR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    // Times here use the TimeSpan custom format hh\:mm, where the backslash
                    // escapes the colon, giving two-digit hours and minutes: 9 hours 5 minutes
                    // becomes "09:05". ExpiredYear and ExpiredMonth are trimmed after conversion,
                    // so a padded " 07" is sent as "07".
                    result = _service.POST_RESERVATION(_apiKey, _apiPassword
                        , rPR.Language.NullSafeToString()
                        , rPR.Currency.NullSafeToString()
                        , rPR.PickupLocationId.NullSafeToString()
                        , rPR.ReturnLocationId.NullSafeToString()
                        , rPR.PickupDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                        , rPR.ReturnDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                        , rPR.PickupTime.ToString(@"hh\:mm")
                        , rPR.ReturnTime.ToString(@"hh\:mm")
                        , rPR.VendorId.NullSafeToString()
                        , rPR.VehicleId.NullSafeToString()
                        , rPR.ExtraIdList.NullSafeToString()
                        , rPR.CustomerInstutionTypeNo.NullSafeToString()
                        , rPR.CustomerName.NullSafeToString()
                        , rPR.CustomerSurname.NullSafeToString()
                        , rPR.CustomerTelephone.NullSafeToString()
                        , rPR.CustomerEmail.NullSafeToString()
                        , rPR.CustomerPersonalNumber.NullSafeToString()
                        , rPR.CustomerNote.NullSafeToString()
                        , rPR.CustomerExplanation.NullSafeToString()
                        , rPR.CompanyTitle.NullSafeToString()
                        , rPR.CompanyAddress.NullSafeToString()
                        , rPR.CompanyTaxOffice.NullSafeToString()
                        , rPR.CompanyTaxNo.NullSafeToString()
                        , rPR.FlightNoArrival.NullSafeToString()
                        , rPR.FlightNoDeparture.NullSafeToString()
                        , rPR.CustomerIP.NullSafeToString()
                        , rPR.PaidAmount.NullSafeToString()
                        , rPR.SendMail.NullSafeToString()
                        , rPR.UpdateResNo.NullSafeToString()
                        , rPR.CreditCardPaymentTypeActive
                        , rPR.AdvancePaymentTypeActive
                        , rPR.BankId.NullSafeToString()
                        , rPR.BankVendorId.NullSafeToString()
                        , rPR.CreditCardHolder.NullSafeToString()
                        , rPR.CreditCardNo.NullSafeToString()
                        , rPR.ExpiredYear.NullSafeToString().Trim()
                        , rPR.ExpiredMonth.NullSafeToString().Trim()
                        , rPR.SecurityCode.NullSafeToString()
                        , rPR.InstallmentCount.NullSafeToString()
                        , rPR.ThreedPaymentActive.NullSafeToString()
                        , rPR.Param1Value.NullSafeToString()
                        , rPR.Param2Value.NullSafeToString()
                        , rPR.Param3Value.NullSafeToString()
                        , rPR.Param4Value.NullSafeToString()
                        , rPR.Param5Value.NullSafeToString()
                        , rPR.Param6Value.NullSafeToString()
                        , rPR.Param7Value.NullSafeToString()
                        , rPR.Param8Value.NullSafeToString()
                        , rPR.Param9Value.NullSafeToString()
                        , rPR.Param10Value.NullSafeToString()
                        , rPR.Param11Value.NullSafeToString()
                        , rPR.Param12Value.NullSafeToString()
                        , rPR.Param13Value.NullSafeToString()
                        , rPR.Param14Value.NullSafeToString());
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Looks up one reservation by number. Language and ReservationNo are passed as given,
        /// without NullSafeToString.
        /// </summary>
        public async Task<string> GetReservation(ReservationRequest rR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_RESERVATION(_apiKey, _apiPassword, rR.Language, rR.ReservationNo);
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Calls the same GET_RESERVATION operation through its eleven-argument form. The
        /// reservation-number position is left empty and the user's Token fills the next position;
        /// the six remaining positions are empty strings.
        /// </summary>
        public async Task<string> GetReservations(ReservationsRequest rR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_RESERVATION(_apiKey, _apiPassword, rR.Language, string.Empty, rR.Token, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Passes every request field straight through, including BinNo and PaymentAmount, with no
        /// null handling or formatting applied here.
        /// </summary>
        public async Task<string> GetPaymentSettings(PaymentSettingsRequest pR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_PAYMENT_SETTINGS(_apiKey, _apiPassword, pR.Language, pR.VendorId, pR.DomainId, pR.BinNo, pR.AdvancedPaymentTypeActive, pR.PaymentAmount);
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Creates an account through POST_LOGIN_CREATE. Every field except Language goes through
        /// NullSafeToString before it is sent.
        /// </summary>
        public async Task<string> Signup(LoginCreateRequest lCR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.POST_LOGIN_CREATE(_apiKey, _apiPassword, lCR.Language, lCR.SootType.NullSafeToString(), lCR.Name.NullSafeToString(), lCR.Surname.NullSafeToString(), lCR.Email.NullSafeToString(), lCR.Telephone.NullSafeToString(), lCR.Username.NullSafeToString()
                        , lCR.Password.NullSafeToString(), lCR.IsTcCitizen.NullSafeToString(), lCR.TcNo.NullSafeToString(), lCR.CompanyName.NullSafeToString(), lCR.Address.NullSafeToString(), lCR.TaxOffice.NullSafeToString(), lCR.TaxNo.NullSafeToString()
                        , lCR.VIPReferenceNo.NullSafeToString());
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Token, Email, Username, Password and IsForgotPassword go through NullSafeToString, while
        /// Language and Param1 to Param4 are passed as they are.
        /// </summary>
        public async Task<string> Login(GetLoginRequest gLR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_LOGIN(_apiKey, _apiPassword, gLR.Language, gLR.Token.NullSafeToString(), gLR.Email.NullSafeToString(), gLR.Username.NullSafeToString(), gLR.Password.NullSafeToString(), gLR.IsForgotPassword.NullSafeToString()
                        , gLR.Param1, gLR.Param2, gLR.Param3, gLR.Param4);
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Sends the new password and its repeat together. No check that the two match happens in
        /// this method.
        /// </summary>
        public async Task<string> ForgotPassword(LoginPasswordRequest lPR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.POST_LOGIN_PASSWD(_apiKey, _apiPassword, lPR.Language, lPR.Token.NullSafeToString(), lPR.Email.NullSafeToString(), lPR.NewPassword.NullSafeToString(), lPR.NewPasswordReply.NullSafeToString());
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        public async Task<string> UpdateUser(LoginUpdateRequest lUP)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            // Copies each request document into the proxy's DOCUMENT type before the call. An
            // empty list gives a zero-length array. The loop runs outside the try block, so a null
            // Documents list or a null element throws to the caller instead of producing an empty
            // string.
            DOCUMENT[] documents = new DOCUMENT[lUP.Documents.Count];
            for (int i = 0; i < lUP.Documents.Count; i++)
            {
                documents[i] = new DOCUMENT();
                documents[i].DOCUMENTID = lUP.Documents[i].DocumentId;
                documents[i].DOCUMENTTYPEID = lUP.Documents[i].DocumentTypeId;
                documents[i].DOCUMENTIMGARRAY = lUP.Documents[i].DocumentIMGArray;
            }
            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.POST_LOGIN_UPDATE(_apiKey, _apiPassword, lUP.Language, lUP.Token.NullSafeToString(), lUP.Name.NullSafeToString(), lUP.Surname.NullSafeToString(), lUP.Telephone.NullSafeToString()
                        , lUP.IsCitizens.NullSafeToString(), lUP.TcNo.NullSafeToString(), lUP.CompanyName.NullSafeToString(), lUP.Address.NullSafeToString(), lUP.TaxOffice.NullSafeToString(), lUP.TaxNo.NullSafeToString(), lUP.VIPReferenceNo.NullSafeToString()
                        , documents);
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Fetches the country list for the given language, passed as given.
        /// </summary>
        public async Task<string> GetCountries(string language)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_COUNTRY(_apiKey, _apiPassword, language);
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Fetches service settings for the given language, passed as given.
        /// </summary>
        public async Task<string> GetSettings(string language)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_SETTINGS(_apiKey, _apiPassword, language);
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// The only method that uses the payment proxy. Every field, including the card data, is
        /// converted with NullSafeToString and sent with the same credentials as the reservation
        /// calls. The raw response is returned for the caller to interpret.
        /// </summary>
        public async Task<string> Post3DSecureControl(Post3dSecureControlRequest p3SC)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _payment.POST_3D_SECURE_CONTROL(_apiKey, _apiPassword,
                        p3SC.Language.NullSafeToString(), p3SC.Currency.NullSafeToString(), p3SC.VendorId.NullSafeToString(), p3SC.DomainId.NullSafeToString(), p3SC.BankId.NullSafeToString()
                        , p3SC.BankVendorId.NullSafeToString(), p3SC.CustomerEmailAddress.NullSafeToString(), p3SC.CardHolder.NullSafeToString(), p3SC.CardNumber.NullSafeToString()
                        , p3SC.ExpiredYear.NullSafeToString(), p3SC.ExpiredMonth.NullSafeToString(), p3SC.SecurityCode.NullSafeToString(), p3SC.InstallmentCount.NullSafeToString()
                        , p3SC.PaymentAmount.NullSafeToString(), p3SC.OrderNo.NullSafeToString(), p3SC.IPAdress.NullSafeToString(), p3SC.CallBackUrl.NullSafeToString()
                        , p3SC.Param1.NullSafeToString(), p3SC.Param2.NullSafeToString(), p3SC.Param3.NullSafeToString(), p3SC.Param4.NullSafeToString(), p3SC.Param5.NullSafeToString()
                        , p3SC.Param6.NullSafeToString(), p3SC.Param7.NullSafeToString(), p3SC.Param8.NullSafeToString(), p3SC.Param9.NullSafeToString(), p3SC.Param10.NullSafeToString()
                        , p3SC.Param11.NullSafeToString(), p3SC.Param12.NullSafeToString(), p3SC.Param13.NullSafeToString(), p3SC.Param14.NullSafeToString()
                        );
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Both language and vendorId go through NullSafeToString before the agency lookup.
        /// </summary>
        public async Task<string> GetAgencies(string language, string vendorId)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_AGENCIES(_apiKey, _apiPassword, language.NullSafeToString(), vendorId.NullSafeToString());
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Sends language, currency and vendor id followed by six optional parameters, each
        /// converted with NullSafeToString.
        /// </summary>
        public async Task<string> GetVendorInfo(VendorInfoRequest vIF)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_VENDOR_INFO(_apiKey, _apiPassword, vIF.Language.NullSafeToString(), vIF.Currency.NullSafeToString(), vIF.VendorId.NullSafeToString()
                        , vIF.Param1.NullSafeToString(), vIF.Param2.NullSafeToString(), vIF.Param3.NullSafeToString(), vIF.Param4.NullSafeToString(), vIF.Param5.NullSafeToString()
                        , vIF.Param6.NullSafeToString());
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Calls GET_SUMMARY with the GetVehicleExtras argument layout plus ExtraIdList after
        /// VehicleId. It uses the same invariant dd/MM/yyyy dates and "g" times.
        /// </summary>
        public async Task<string> GetSummaryV2(SummaryV2Request sR)
        {
            if (!IsOnline())
            {
                return "NO_INTERNET";
            }

            string result = string.Empty;
            try
            {
                await Task.Run(() =>
                {
                    result = _service.GET_SUMMARY(_apiKey, _apiPassword, sR.Language.NullSafeToString(), sR.Currency.NullSafeToString(), sR.PickupLocationId, sR.ReturnLocationId
                        , sR.PickupDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), sR.ReturnDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), sR.PickupTime.ToString("g"), sR.ReturnTime.ToString("g"), sR.VendorId, sR.VehicleId, sR.ExtraIdList.NullSafeToString()
                        , sR.Token.NullSafeToString(), sR.Param1.NullSafeToString(), sR.Param2.NullSafeToString(), sR.Param3.NullSafeToString(), sR.Param4.NullSafeToString(), sR.Param5.NullSafeToString(), sR.Param6.NullSafeToString()
                        );
                });
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return result;
        }
    }
}
