/*
 * View model for the checkout page where a customer enters personal, company and card details,
 * picks a payment mode and submits a car reservation. The constructor stores the selected car,
 * search request and chosen extras, then fills in login data, the payment options, the card expiry
 * lists and the starting price. Entry and picker handlers copy their values into one shared
 * ReservationPostRequest, and several of them re-run CanMakeReservationControl. The payment-mode,
 * coupon and card-number handlers keep TotalPrice, the discount fields and paymentSettings in step
 * with one another. OnMakeReservation validates the form, completes the request and either sends
 * it directly or goes through a 3D Secure web page first, where OnUrlChanged reads the result and
 * then calls SendReservation.
 */
using garleTix.Custom;
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Notify;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.Views;
using garleTix.Views.Popup;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Command = Xamarin.Forms.Command;
using WebPage = garleTix.Views.WebPage;
using System.Windows.Input;

namespace garleTix.ViewModels
{
    public class PersonalInformationAndPaymentPageViewModel : Base
    {
        public PersonalInformationAndPaymentPageViewModel(
            CarListBinding carBinding,
            VehicleRequest vehicleRequest,
            IList<RentalCondition> includingServicesList,
            IList<ExtrasBinding> extrasList,
            IList<ExtrasBinding> insurancesList,
            double extraTotalPrice)
        {
            // The request is created before any Bind call because BindPersonalInformations and
            // every later handler write into it.
            request = new ReservationPostRequest();

            _carBinding = carBinding;
            _vehicleRequest = vehicleRequest;
            _includingServicesList = includingServicesList;
            _extrasList = extrasList;
            _insurancesList = insurancesList;
            this.extraTotalPrice = extraTotalPrice;

            // The order matters: BindRadioButtons reads _carBinding to build the payment options,
            // and BindAndControlTotalPrice then sets the starting price or leaves the page if the
            // car has no price.
            BindPersonalInformations();
            BindRadioButtons();
            BindMonthsAndYearsOfCreditCard();
            BindAndControlTotalPrice();

            // BindAgain is static, so each new instance replaces it and the command always
            // re-prices whichever view model was built last.
            BindAgain = new Command(o =>
            {
                BindAndControlTotalPrice();
            });

            ReservationSummaryCommand = new Command(OnReservationSummary);
            SegmentSelectedCommand = new Command(OnSegmentSelected);
            NationalitySegmentSelectedCommand = new Command(OnNationalitySegmentSelected);
            RadiButtonCheckedCommand = new Command(OnRadioButtonChecked);
            MakeReservationCommand = new Command(OnMakeReservation);
            RentalContractCheckedCommand = new Command(OnRentalContractChecked);
            ShowRentalContractCommand = new Command(OnShowRentalContract);
            CompanyNameCompletedCommand = new Command(OnCompanyNameCompleted);
            CompanyAddressCompletedCommand = new Command(OnCompanyAddressCompleted);
            TaxOfficeCompletedCommand = new Command(OnTaxOfficeCompleted);
            TaxNumberCompletedCommand = new Command(OnTaxNumberCompleted);
            NameCompletedCommand = new Command(OnNameCompleted);
            SurnameCompletedCommand = new Command(OnSurnameCompleted);
            EmailCompletedCommand = new Command(OnEmailCompleted);
            TelephoneCompletedCommand = new Command(OnTelephoneCompleted);
            TelephoneAreaCodeSelectedCommand = new Command(OnTelephoneAreaCodeSelected);
            YourNotesCompletedCommand = new Command(OnYourNotesCompleted);
            CouponCodeCompletedCommand = new Command(OnCouponCodeCompleted);
            PersonalIdCommand = new Command(OnPersonalIdCompleted);
            PassportNoCompletedCommand = new Command(OnPassportNoCompleted);
            ArrivalFlightNrCompletedCommand = new Command(OnArrivalFlightNrCompleted);
            DepartureFlightNrCompletedCommand = new Command(OnDepartureFlightNrCompleted);
            CardNumberCompletedCommand = new Command(OnCardNumberCompleted);
            ExpiryMonthSelectedCommand = new Command(OnExpiryMonthSelected);
            ExpiryYearSelectedCommand = new Command(OnExpiryYearSelected);
            SecurityCodeCompletedCommand = new Command(OnSecurityCodeCompleted);
            CardNameCompletedCommand = new Command(OnCardNameCompleted);
        }

        #region Properties
        /// <summary>
        /// Static command that lets other code re-run BindAndControlTotalPrice on the most recently
        /// constructed instance.
        /// </summary>
        public static ICommand BindAgain;
        /// <summary>
        /// Selected payment option; BindRadioButtons sets it to 1, the pay-now-by-card key, when
        /// the car accepts card payment.
        /// </summary>
        private int _selectedIndex;

        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                _selectedIndex = value;
                OnPropertyChanged("SelectedIndex");
            }
        }

        /// <summary>
        /// Sent as CustomerInstutionTypeNo, converted to a string, when the request is completed.
        /// </summary>
        private int _selectedTab;

        public int SelectedTab
        {
            get => _selectedTab;
            set
            {
                _selectedTab = value;
                OnPropertyChanged("SelectedTab");
            }
        }

        private int _selectedNationalityTab;

        public int SelectedNationalityTab
        {
            get => _selectedNationalityTab;
            set
            {
                _selectedNationalityTab = value;
                OnPropertyChanged("SelectedNationalityTab");
            }
        }

        /// <summary>
        /// Payment options keyed 0 (pay on delivery), 1 (pay now by card) and 2 (pay an advance);
        /// the view passes the chosen key back to OnRadioButtonChecked.
        /// </summary>
        private IDictionary<int, string> _radioButtonList;

        public IDictionary<int, string> RadioButtonList
        {
            // Created on first read so BindRadioButtons can add to it without setting the property
            // first.
            get => _radioButtonList ?? (_radioButtonList = new Dictionary<int, string>());
            set
            {
                _radioButtonList = value;
                OnPropertyChanged("RadioButtonList");
            }
        }

        private bool _isCompany;

        /// <summary>
        /// True when the company segment (index 1) is selected; CanMakeReservationControl then also
        /// requires a company title.
        /// </summary>
        public bool IsCompany
        {
            get => _isCompany;
            set
            {
                _isCompany = value;
                OnPropertyChanged("IsCompany");
            }
        }

        private double _totalPrice;

        /// <summary>
        /// Displayed price; depending on the payment mode it is the pay-later price, the pay-now
        /// price, a coupon-discounted price or an advance amount, and it is sent as PaidAmount.
        /// </summary>
        public double TotalPrice
        {
            get => _totalPrice;
            set
            {
                _totalPrice = value;
                OnPropertyChanged("TotalPrice");
            }
        }

        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        private string _surname;

        public string Surname
        {
            get => _surname;
            set
            {
                _surname = value;
                OnPropertyChanged("Surname");
            }
        }

        private string _email;

        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        private string _telephone;

        /// <summary>
        /// Bound entry value; CanMakeReservationControl checks this field, while the number
        /// actually sent comes from _telephoneNumber.
        /// </summary>
        public string Telephone
        {
            get => _telephone;
            set
            {
                _telephone = value;
                OnPropertyChanged("Telephone");
            }
        }

        /// <summary>
        /// The area-code picker is shown only to VIP users who are not logged in; in that case the
        /// area code is prefixed to the phone number and becomes required.
        /// </summary>
        public bool AreaCodeVisible => Settings.IsVIP && !Settings.IsLogin;

        private bool _isPayLater;

        /// <summary>
        /// The three payment flags are set from the chosen key in OnRadioButtonChecked; advance
        /// payment sets HasCreditCard as well, because it is also paid by card.
        /// </summary>
        public bool IsPayLater
        {
            get => _isPayLater;
            set
            {
                _isPayLater = value;
                OnPropertyChanged("IsPayLater");
            }
        }

        private bool _hasCreditCard;

        public bool HasCreditCard
        {
            get => _hasCreditCard;
            set
            {
                _hasCreditCard = value;
                OnPropertyChanged("HasCreditCard");
            }
        }

        private bool _isPayAdvance;

        public bool IsPayAdvance
        {
            get => _isPayAdvance;
            set
            {
                _isPayAdvance = value;
                OnPropertyChanged("IsPayAdvance");
            }
        }

        private string _couponCode;

        public string CouponCode
        {
            get => _couponCode;
            set
            {
                _couponCode = value;
                OnPropertyChanged("CouponCode");
            }
        }

        private IList<string> _creditCardMonthsList;

        public IList<string> CreditCardMonthsList
        {
            // Created on first read as an ObservableCollection so items added later appear in the
            // bound picker.
            get => _creditCardMonthsList ?? (_creditCardMonthsList = new ObservableCollection<string>());
            set
            {
                _creditCardMonthsList = value;
                OnPropertyChanged("CreditCardMonthsList");
            }
        }

        private IList<string> _creditCardYearsList;

        public IList<string> CreditCardYearsList
        {
            get => _creditCardYearsList ?? (_creditCardYearsList = new ObservableCollection<string>());
            set
            {
                _creditCardYearsList = value;
                OnPropertyChanged("CreditCardYearsList");
            }
        }

        private bool _isPickupAirport;

        public bool IsPickupAirport
        {
            get => _isPickupAirport;
            set
            {
                _isPickupAirport = value;
                OnPropertyChanged("IsPickupAirport");
            }
        }

        private bool _isReturnAirport;

        public bool IsReturnAirport
        {
            get => _isReturnAirport;
            set
            {
                _isReturnAirport = value;
                OnPropertyChanged("IsReturnAirport");
            }
        }

        private bool _isTcCitizen;

        public bool IsTcCitizen
        {
            get => _isTcCitizen;
            set
            {
                _isTcCitizen = value;
                OnPropertyChanged("IsTcCitizen");
            }
        }

        private bool _rentalContractIsChecked;

        /// <summary>
        /// Toggled by OnRentalContractChecked; OnMakeReservation refuses to continue until it is
        /// true.
        /// </summary>
        public bool RentalContractIsChecked
        {
            get => _rentalContractIsChecked;
            set
            {
                _rentalContractIsChecked = value;
                OnPropertyChanged("RentalContractIsChecked");
            }
        }

        private bool _showPaymentMessage;

        public bool ShowPaymentMessage
        {
            get => _showPaymentMessage;
            set
            {
                _showPaymentMessage = value;
                OnPropertyChanged("ShowPaymentMessage");
            }
        }

        #region Commands
        public ICommand ReservationSummaryCommand { get; set; }
        public ICommand SegmentSelectedCommand { get; set; }
        public ICommand NationalitySegmentSelectedCommand { get; set; }
        public ICommand RadiButtonCheckedCommand { get; set; }
        public ICommand MakeReservationCommand { get; set; }
        public ICommand RentalContractCheckedCommand { get; set; }
        public ICommand ShowRentalContractCommand { get; set; }
        public ICommand CompanyNameCompletedCommand { get; set; }
        public ICommand CompanyAddressCompletedCommand { get; set; }
        public ICommand TaxOfficeCompletedCommand { get; set; }
        public ICommand TaxNumberCompletedCommand { get; set; }
        public ICommand NameCompletedCommand { get; set; }
        public ICommand SurnameCompletedCommand { get; set; }
        public ICommand EmailCompletedCommand { get; set; }
        public ICommand TelephoneCompletedCommand { get; set; }
        public ICommand TelephoneAreaCodeSelectedCommand { get; set; }
        public ICommand YourNotesCompletedCommand { get; set; }
        public ICommand CouponCodeCompletedCommand { get; set; }
        public ICommand PersonalIdCommand { get; set; }
        public ICommand PassportNoCompletedCommand { get; set; }
        public ICommand ArrivalFlightNrCompletedCommand { get; set; }
        public ICommand DepartureFlightNrCompletedCommand { get; set; }
        public ICommand CardNumberCompletedCommand { get; set; }
        public ICommand ExpiryMonthSelectedCommand { get; set; }
        public ICommand ExpiryYearSelectedCommand { get; set; }
        public ICommand SecurityCodeCompletedCommand { get; set; }
        public ICommand CardNameCompletedCommand { get; set; }
        #endregion
        #endregion

        #region Fields
        /// <summary>
        /// Service calls for login, agencies, coupon summary, payment settings, 3D Secure setup and
        /// reservation posting all go through this one instance.
        /// </summary>
        private readonly ServiceManager _manager = new ServiceManager();
        private readonly CarListBinding _carBinding;
        private readonly VehicleRequest _vehicleRequest;
        /// <summary>
        /// Cached agency lookup; it is fetched the first time advance payment is chosen and reused
        /// by CalculateAdvancePayment.
        /// </summary>
        private AgencyInformation agencyInfo;
        private readonly IList<RentalCondition> _includingServicesList;
        private readonly IList<ExtrasBinding> _extrasList;
        private readonly IList<ExtrasBinding> _insurancesList;
        /// <summary>
        /// Single request object that every handler fills in piece by piece and that
        /// SendReservation finally posts.
        /// </summary>
        private readonly ReservationPostRequest request;
        private readonly Encryption encryption = new Encryption();
        private readonly double extraTotalPrice;
        /// <summary>
        /// Coupon-discounted prices from GetSummaryV2; a value of 0 means no discount, and both are
        /// reset whenever the coupon changes or is rejected.
        /// </summary>
        private double discountTotalPrice;
        private double discountTotalPricePayNow;
        /// <summary>
        /// Area code and phone number as the user entered them; FillOtherInformationsToReservation
        /// joins them into CustomerTelephone.
        /// </summary>
        private string _areaCode = string.Empty;
        private string _telephoneNumber = string.Empty;
        /// <summary>
        /// Guards that stop a 3D Secure result from being handled twice when the web page reports
        /// several URL changes.
        /// </summary>
        private bool hasSuccess;
        private bool hasError;
        private bool threeDRequire;
        /// <summary>
        /// Result of the card BIN lookup in OnCardNumberCompleted; OnMakeReservation needs at least
        /// one bank in it before a card payment can go ahead.
        /// </summary>
        private PaymentSettings paymentSettings;
        #endregion

        #region Methods
        private async void OnReservationSummary()
        {
            // The summary popup receives two callbacks: the first pops to the root page and closes
            // all popups, the second only closes popups.
            await NavigationHelper.PushPopupAsync(new ReservationSummaryPage(async () =>
            {
                await NavigationHelper.PopToRootAsync();
                await NavigationHelper.PopAllPopupAsync();
            }, async () =>
            {
                await NavigationHelper.PopAllPopupAsync();
            }, TotalPrice, _carBinding, _vehicleRequest, _includingServicesList, _extrasList, _insurancesList));
        }

        private void OnSegmentSelected(object e)
        {
            switch (e)
            {
                case int index:
                    // Segment index 1 means a company customer; any other index means an
                    // individual.
                    IsCompany = index == 1;
                    break;
            }
        }

        private void OnNationalitySegmentSelected(object e)
        {
            switch (e)
            {
                case int index:
                    // Segment index 0 means a citizen; any other index clears the flag.
                    IsTcCitizen = index == 0;
                    break;
            }
        }

        private async void OnRadioButtonChecked(object e)
        {
            if (!(e is int index))
                return;

            // Only one flag comes out true, matching the keys in RadioButtonList; for example, key
            // 2 gives IsPayAdvance true and the other two false.
            IsPayLater = index == 0;
            HasCreditCard = index == 1;
            IsPayAdvance = index == 2;

            if (HasCreditCard)
            {
                // Pay-now price plus extras, replaced by the discounted pay-now price when a
                // coupon set one; for example 900 + 100 = 1000, or 850 if a discount is stored.
                TotalPrice = _carBinding.TotalPricePayNow + extraTotalPrice;

                if (discountTotalPricePayNow != 0)
                    TotalPrice = discountTotalPricePayNow;

                return;
            }

            if (IsPayAdvance)
            {
                // Advance payment is collected by card, so HasCreditCard is turned back on after
                // the flag assignments above cleared it.
                HasCreditCard = true;
                IsPayAdvance = true;

                // Agencies are fetched once with the two-letter language part, for example "tr"
                // from "tr-TR", and the car's vendor id, and then kept for later selections.
                if (agencyInfo == null)
                {
                    await NavigationHelper.ShowLoading();
                    agencyInfo = await _manager.GetAgencies(Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(), _carBinding.VendorId.ToString());
                    await NavigationHelper.HideLoading();
                }

                // With no agency there is no commission to compute, so the user is alerted and the
                // page's selection command is run with 0 to fall back to pay on delivery.
                if (agencyInfo?.Agencies == null || agencyInfo?.Agencies?.Count < 1)
                {
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                        string.IsNullOrEmpty(agencyInfo?.Message) ? AppResources.ErrorMessage : agencyInfo?.Message,
                        AppResources.Ok);

                    PersonalInformationAndPaymentPage.RadioButton_SelectedIndexChanged.Execute(0);
                    return;
                }

                // Coupons are not allowed with advance payment, so an entered coupon is dropped
                // together with its stored discounts before the advance amount is worked out.
                if (!string.IsNullOrWhiteSpace(CouponCode))
                {
                    await Application.Current.MainPage.DisplayActionSheet(AppResources.Information,
                        AppResources.Ok, null, AppResources.CouponUseNotPermission);

                    CouponCode = string.Empty;
                    request.Param10Value = string.Empty;
                    discountTotalPrice = 0;
                    discountTotalPricePayNow = 0;
                }

                CalculateAdvancePayment();
                HasCreditCard = true;
                IsPayAdvance = true;
                return;
            }

            if (IsPayLater)
            {
                // Pay-later price plus extras, replaced by the discounted pay-later price when a
                // coupon set one.
                TotalPrice = _carBinding.TotalPrice + extraTotalPrice;

                if (discountTotalPrice != 0)
                    TotalPrice = discountTotalPrice;
            }
        }

        private async void OnMakeReservation()
        {
            // Reset the 3D Secure guards so a new attempt can handle its own result.
            hasSuccess = false;
            hasError = false;

            // Loading is shown first, so every early return below hides it again.
            await NavigationHelper.ShowLoading();

            if (!RentalContractIsChecked)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                    AppResources.RentalContractMessage, AppResources.Ok);

                await NavigationHelper.HideLoading();
                return;
            }

            // A false result means a required personal, company or card field is still empty.
            if (await CanMakeReservationControl() == false)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                    AppResources.RequiredMessage, AppResources.Ok);

                await NavigationHelper.HideLoading();
                return;
            }

            if (HasCreditCard)
            {
                // A card payment needs the bank found by the card-number lookup; without it the
                // request cannot name a bank.
                if (paymentSettings?.Bank == null || paymentSettings.Bank.Count < 1)
                {
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error, AppResources.ErrorMessage, AppResources.Ok);
                    await NavigationHelper.HideLoading();
                    return;
                }
            }

            // Fills the common request fields first; for pay later the card fields are blanked
            // right after, because earlier card entries may still be in the request.
            await FillOtherInformationsToReservation(HasCreditCard);

            if (IsPayLater)
            {
                request.PaidAmount = string.Empty;
                request.CreditCardHolder = string.Empty;
                request.CreditCardNo = string.Empty;
                request.CreditCardPaymentTypeActive = false;
                request.ExpiredMonth = string.Empty;
                request.ExpiredYear = string.Empty;
            }

            if (HasCreditCard)
            {
                // The first bank returned by the BIN lookup is used for both the 3D check and the
                // reservation.
                request.BankId = paymentSettings.Bank[0].BANKID;
                request.BankVendorId = paymentSettings.Bank[0].BANKVENDORID;

                DateTime dateTime = DateTime.Now;

                // THREEDSTATUS 0 means no 3D step, 1 lets the user choose, and any other value
                // forces 3D.
                if (paymentSettings.Bank[0].THREEDSTATUS == 0)
                    threeDRequire = false;
                else if (paymentSettings.Bank[0].THREEDSTATUS == 1)
                {
                    string payment = await Application.Current.MainPage.DisplayActionSheet(AppResources.PaymentType,
                        AppResources.Cancel, null, AppResources.PayWith3d, AppResources.PayWithout3d);

                    if (payment == AppResources.PayWith3d)
                        threeDRequire = true;
                    else if (payment == AppResources.PayWithout3d)
                        threeDRequire = false;
                    else
                    {
                        // The action sheet was cancelled or dismissed, so popups are closed and
                        // nothing is sent.
                        threeDRequire = false;
                        await NavigationHelper.PopAllPopupAsync();
                        return;
                    }
                }
                else
                    threeDRequire = true;

                request.ThreedPaymentActive = threeDRequire;

                if (threeDRequire)
                {
                    // Registers the card payment with the 3D Secure service and keeps only the
                    // returned HTML key, which is then passed on to the payment page.
                    string secureKey = (await _manager.Post3dSecureControl(new Post3dSecureControlRequest
                    {
                        Language = request.Language,
                        Currency = request.Currency,
                        VendorId = App.Company.Information.DefaultVendorId,
                        DomainId = App.Company.Information.DefaultDomainId,
                        BankId = paymentSettings.Bank[0].BANKID,
                        BankVendorId = paymentSettings.Bank[0].BANKVENDORID,
                        CustomerEmailAddress = request.CustomerEmail,
                        CardHolder = request.CreditCardHolder,
                        CardNumber = request.CreditCardNo,
                        ExpiredMonth = request.ExpiredMonth,
                        ExpiredYear = request.ExpiredYear,
                        SecurityCode = request.SecurityCode,
                        InstallmentCount = "0",
                        PaymentAmount = TotalPrice.ToString("F").Replace(',', '.'),
                        IPAdress = request.CustomerIP,
                        CallBackUrl = "https://dev.carrental.example/default.aspx?lng=tr",
                        OrderNo = $"{dateTime:yyMMddHHmmss}",
                        Param7 = request.CustomerTelephone
                    })).ThreeDsHtmlKey;

                    // The payment page address can be overridden by an environment variable; the
                    // API password, vendor id and type are passed through Encryption.Encrypt,
                    // while the API key and content key go as they are.
                    string uri = $"{System.Environment.GetEnvironmentVariable("GARLETIX_3DSECURE_URL") ?? "https://payment.carrental.example/pay/3Dsecure.aspx"}?APIKEY={App.Company.ApiKey}&APIPASSWORD={encryption.Encrypt(App.Company.ApiPassword)}&VENDORID={encryption.Encrypt(App.Company.Information.DefaultVendorId)}&CONTENT={secureKey}&TYPE={encryption.Encrypt("t1")}";

                    // The web page calls OnUrlChanged each time its address changes; the
                    // reservation is sent from there once the bank reports its result.
                    await NavigationHelper.PushModalAsync(new WebPage(new Command(OnUrlChanged), uri));
                    await NavigationHelper.HideLoading();
                }
                else
                {
                    await SendReservation();
                }
            }
            else
            {
                await SendReservation();
            }
        }

        private async void OnUrlChanged(object o)
        {
            // Once a result has been handled, or the value is not a URL string, any further change
            // only closes the modal.
            if (!(o is string url) || hasSuccess || hasError)
            {
                await NavigationHelper.PopModalAsync();
                return;
            }

            // Addresses without the "successfully" marker are intermediate 3D pages and are
            // ignored.
            if (url.Contains("successfully"))
            {
                await NavigationHelper.ShowLoading();

                await NavigationHelper.PopModalAsync();

                // The URL is parsed as a query string so the bank's result values can be read by
                // name.
                System.Collections.Specialized.NameValueCollection nameValue = HttpUtility.ParseQueryString(url);

                string resultMessage = nameValue["successfully"];
                string status = nameValue["Status"];
                string auth = nameValue["Auth"];
                string level = nameValue["Level"];
                string txnid = nameValue["Txnid"];
                string md = nameValue["Md"];
                string mdtext = nameValue["Mdtext"];

                if (resultMessage == "true")
                {
                    if (hasSuccess)
                        return;

                    hasSuccess = true;

                    // The bank's status, auth, level, transaction id and md values travel with the
                    // reservation in Param1Value to Param5Value.
                    request.Param1Value = status;
                    request.Param2Value = auth;
                    request.Param3Value = level;
                    request.Param4Value = txnid;
                    request.Param5Value = md;

                    await SendReservation();
                }
                else
                {
                    if (hasError)
                        return;

                    hasError = true;

                    // On failure the bank's Mdtext is put into the error message shown to the
                    // user.
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                        string.Format(AppResources.SystemErrorMessage, mdtext), AppResources.Ok);

                    await NavigationHelper.HideLoading();
                }
            }
        }

        private async Task SendReservation()
        {
            // ReturnCode "0" means the reservation was created.
            ReservationPost reservation = await _manager.PostReservation(request);

            if (reservation?.ReturnCode == "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Successful,
                    AppResources.SuccessReservationMessage, AppResources.Ok);

                // The created reservation is reloaded by its first reservation number so the
                // confirmation popup can show it.
                var getReservation = await _manager.GetReservation(new Models.Request.ReservationRequest
                {
                    Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(),
                    ReservationNo = reservation.Reservation?.FirstOrDefault()?.RESERVATIONNO
                });

                await NavigationHelper.PopAllPopupAsync();
                await NavigationHelper.PushPopupAsync(new ViewReservationPage(getReservation));
                await NavigationHelper.PopToRootAsync();
            }
            else
            {
                // The service message is shown when there is one, otherwise a generic error.
                await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                    reservation?.Message ?? AppResources.ErrorMessage, AppResources.Ok);

                await NavigationHelper.HideLoading();
            }
        }

        /// <summary>
        /// Joins extras and insurances as id-count pairs separated by commas; for example extras
        /// (5,1),(7,2) and insurance (9,1) give "5-1,7-2,9-1", and with no extras the insurance
        /// list starts without a leading comma.
        /// </summary>
        private async Task<string> ExtrasConvertToFormattedString(IList<ExtrasBinding> extras, IList<ExtrasBinding> insurances)
        {
            string formattedString = string.Empty;

            extras.ForEach(binding =>
            {
                formattedString += $"{binding.ExtraId}-{binding.IncreasableCount}";
                // Extras are compared with the last element, so a comma goes after every extra
                // except the final one.
                if (binding != extras.Last())
                    formattedString += ",";
            });

            insurances.ForEach(binding =>
            {
                // A comma is added before each insurance only when something has already been
                // written.
                if (!string.IsNullOrEmpty(formattedString))
                    formattedString += ",";
                formattedString += $"{binding.ExtraId}-{binding.IncreasableCount}";
            });

            return formattedString;
        }

        /// <summary>
        /// Copies search, car, extras, price and contact data into the shared request;
        /// OnMakeReservation calls it just before sending so it reflects the latest price and
        /// selections.
        /// </summary>
        private async Task FillOtherInformationsToReservation(bool hasCreditCard = false)
        {
            request.Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault();
            request.Currency = Settings.LastSelectedCurrency;
            request.PickupLocationId = _vehicleRequest.PickupLocation.LOCATIONID.NullSafeToString();
            request.ReturnLocationId = _vehicleRequest.ReturnLocation.LOCATIONID.NullSafeToString();
            request.PickupDate = _vehicleRequest.PickupDate;
            request.ReturnDate = _vehicleRequest.ReturnDate;
            request.PickupTime = _vehicleRequest.PickupTime;
            request.ReturnTime = _vehicleRequest.ReturnTime;
            request.VendorId = _carBinding.VendorId.NullSafeToString();
            request.VehicleId = _carBinding.VehicleId.NullSafeToString();
            request.ExtraIdList = await ExtrasConvertToFormattedString(_extrasList, _insurancesList);
            request.CustomerIP = await DependencyService.Get<IIPAddressManager>().GetIPAddress();
            // Two decimals with a dot separator, as in the 3D request.
            request.PaidAmount = TotalPrice.ToString("F").Replace(',', '.');
            request.SendMail = true;
            request.InstallmentCount = "0";
            request.CustomerInstutionTypeNo = SelectedTab.NullSafeToString();
            // Both payment flags are cleared first and then set again from the current mode, so
            // leftovers from an earlier attempt do not remain.
            request.CreditCardPaymentTypeActive = false;
            request.AdvancePaymentTypeActive = false;

            if (hasCreditCard)
            {
                request.CreditCardPaymentTypeActive = true;

                if (IsPayAdvance)
                {
                    request.AdvancePaymentTypeActive = true;
                }
            }

            if (AreaCodeVisible)
            {
                // Area code and number are joined without a separator, for example "+44" and
                // "5551234567" give "+445551234567".
                request.CustomerTelephone = _areaCode?.Trim() + _telephoneNumber?.Trim();
            }
            else
            {
                request.CustomerTelephone = _telephoneNumber?.Trim();
            }

            if (Settings.IsLogin)
            {
                // Logged-in users are tied to the reservation through their stored token.
                request.Param9Value = Settings.Token;
            }
        }

        /// <summary>
        /// Runs without being awaited from the constructor, so name, surname, e-mail and phone fill
        /// in after the login call returns; it does nothing for guests.
        /// </summary>
        private async void BindPersonalInformations()
        {
            if (Settings.IsLogin)
            {
                Login result = await _manager.Login(new GetLoginRequest
                {
                    Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(),
                    Token = Settings.Token
                });

                if (result.ReturnCode == "0")
                {
                    Name = result.Name;
                    Surname = result.Surname;
                    Email = result.Email;
                    Telephone = result.Telephone;
                    request.CustomerName = result.Name;
                    request.CustomerSurname = result.Surname;
                    request.CustomerEmail = result.Email;
                    request.CustomerTelephone = result.Telephone;
                    // Kept here too because the phone number that is sent is built from
                    // _telephoneNumber, not from the Telephone property.
                    _telephoneNumber = result.Telephone;
                }
            }
        }

        private async void BindAndControlTotalPrice()
        {
            // A missing car or a zero price cannot be booked, so the user is alerted and sent back
            // to the root page.
            if (_carBinding == null || _carBinding.TotalPrice == 0)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, AppResources.ErrorMessage, AppResources.Ok);
                await NavigationHelper.PopToRootAsync();
                return;
            }

            // Cars that accept card payment start at the pay-now price, others at the regular
            // price, both plus extras; for example pay-now 950, regular 1000 and extras 50 give
            // 1000 or 1050.
            TotalPrice = _carBinding.CrediCardPaymentType > 0 ? (_carBinding.TotalPricePayNow + extraTotalPrice) : (_carBinding.TotalPrice + extraTotalPrice);
            IsPickupAirport = _vehicleRequest.IsPickupAirport;
            IsReturnAirport = _vehicleRequest.IsReturnAirport;
            IsTcCitizen = true;
            ShowPaymentMessage = !App.Company.HidePaymentMessage;
        }

        /// <summary>
        /// Months 1 to 12 and twenty years starting with the current one, each padded with three
        /// spaces on both sides; the expiry handlers trim them again.
        /// </summary>
        private void BindMonthsAndYearsOfCreditCard()
        {
            for (int month = 1; month <= 12; month++)
            {
                CreditCardMonthsList.Add($"   {month}   ");
            }

            for (int year = DateTime.Now.Year; year < DateTime.Now.Year + 20; year++)
            {
                CreditCardYearsList.Add($"   {year}   ");
            }
        }

        private void BindRadioButtons()
        {
            var dictionary = new Dictionary<int, string>();

            // Keys follow the payment modes used in OnRadioButtonChecked: 0 pay on delivery, 1 pay
            // now by card, 2 pay an advance.
            if (_carBinding.DeliveryPaymentActive)
            {
                dictionary.Add(0, AppResources.PayOnDeliveryOfTheVehicle);
            }

            if (_carBinding.CrediCardPaymentType > 0)
            {
                // AdvancedPaymentType 0 offers only pay now, 1 only the advance, and 2 both; for
                // example delivery allowed with type 2 gives keys 0, 1 and 2.
                if (_carBinding?.AdvancedPaymentType == 0)
                {
                    dictionary.Add(1, AppResources.PayNowByCreditCard);
                }
                else if (_carBinding?.AdvancedPaymentType == 1)
                {
                    dictionary.Add(2, AppResources.PayTheAdvanceOfVehicle);
                }
                else if (_carBinding?.AdvancedPaymentType == 2)
                {
                    dictionary.Add(1, AppResources.PayNowByCreditCard);
                    dictionary.Add(2, AppResources.PayTheAdvanceOfVehicle);
                }
            }

            // Entries are added in key order so the options appear as delivery, pay now, advance.
            foreach (KeyValuePair<int, string> pair in dictionary.OrderBy(pair => pair.Key))
            {
                RadioButtonList.Add(pair.Key, pair.Value);
            }

            // Card-payment cars start with key 1 selected, matching the pay-now price set in
            // BindAndControlTotalPrice.
            if (_carBinding.CrediCardPaymentType > 0)
            {
                SelectedIndex = 1;
            }
        }

        private void OnRentalContractChecked()
        {
            RentalContractIsChecked = !RentalContractIsChecked;
        }

        private async void OnShowRentalContract()
        {
            await NavigationHelper.ShowLoading();
            // Waits a second with the loading indicator shown before the vendor request is made.
            await Task.Delay(1000);

            var info = await _manager.GetVendorInfo(new VendorInfoRequest
            {
                Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(),
                Currency = Settings.LastSelectedCurrency,
                VendorId = App.Company.Information?.DefaultVendorId
            });

            // Any non-zero return code or an empty contract just hides the loading indicator and
            // shows nothing.
            if (info?.ReturnCode != "0")
            {
                await NavigationHelper.HideLoading();
                return;
            }

            string contract = info?.VendorRentContract;

            if (string.IsNullOrEmpty(contract))
            {
                await NavigationHelper.HideLoading();
                return;
            }

            // The contract popup is pushed only after the loading indicator has finished hiding.
            await NavigationHelper.HideLoading().ContinueWith(async task =>
            {
                if (task.IsCompleted)
                {
                    await NavigationHelper.PushPopupAsync(new RentalContractPage(contract));
                }
            });
        }

        private async void OnCompanyNameCompleted(object e)
        {
            if (!(e is string text))
                return;

            // Company name is trimmed because CanMakeReservationControl treats an empty title as
            // missing for company customers.
            request.CompanyTitle = text.Trim();

            await CanMakeReservationControl();
        }

        private void OnCompanyAddressCompleted(object e)
        {
            if (!(e is string text))
                return;

            request.CompanyAddress = text;
        }

        private void OnTaxOfficeCompleted(object e)
        {
            if (!(e is string text))
                return;

            request.CompanyTaxOffice = text;
        }

        private void OnTaxNumberCompleted(object e)
        {
            if (!(e is string text))
                return;

            request.CompanyTaxNo = text;
        }

        private async void OnNameCompleted(object e)
        {
            if (!(e is string text))
                return;

            request.CustomerName = text.Trim();

            await CanMakeReservationControl();
        }

        private async void OnSurnameCompleted(object e)
        {
            if (!(e is string text))
                return;

            request.CustomerSurname = text.Trim();

            await CanMakeReservationControl();
        }

        private async void OnEmailCompleted(object e)
        {
            if (!(e is string text))
                return;

            request.CustomerEmail = text.Trim();

            await CanMakeReservationControl();
        }

        private async void OnTelephoneAreaCodeSelected(object e)
        {
            if (!(e is string text))
                return;

            _areaCode = text.Split('+')?.Last();
            _areaCode = ("+" + _areaCode);

            await CanMakeReservationControl();
        }

        private async void OnTelephoneCompleted(object e)
        {
            if (!(e is string text))
                return;

            _telephoneNumber = text.Trim();

            await CanMakeReservationControl();
        }

        /// <summary>
        /// Any non-null value is stored as text.
        /// </summary>
        private void OnYourNotesCompleted(object e)
        {
            if (e == null)
                return;

            request.CustomerNote = e.ToString();
        }

        private async void OnCouponCodeCompleted(object e)
        {
            // Advance payment does not allow coupons, so the entry is cleared along with any
            // stored coupon and discounts.
            if (IsPayAdvance)
            {
                await Application.Current.MainPage.DisplayActionSheet(AppResources.Information,
                    AppResources.Ok, null, AppResources.CouponUseNotPermission);

                CouponCode = string.Empty;
                request.Param10Value = string.Empty;
                discountTotalPrice = 0;
                discountTotalPricePayNow = 0;
                return;
            }

            // The price is first reset to the undiscounted amount for the current mode, so a
            // previous coupon's discount does not stay in place.
            TotalPrice = (HasCreditCard ? _carBinding.TotalPricePayNow : _carBinding.TotalPrice) + extraTotalPrice;

            if (!(e is string text))
                return;

            // A blank coupon clears the stored discounts and keeps the undiscounted price set just
            // above.
            if (string.IsNullOrEmpty(text.Trim()))
            {
                discountTotalPrice = 0;
                discountTotalPricePayNow = 0;

                if (IsPayAdvance && HasCreditCard)
                    CalculateAdvancePayment();
                return;
            }

            // The stored coupon is cleared before the lookup and restored only if the service
            // accepts the code.
            request.Param10Value = string.Empty;

            discountTotalPrice = 0;
            discountTotalPricePayNow = 0;

            await NavigationHelper.ShowLoading();

            string formattedString = await ExtrasConvertToFormattedString(_extrasList, _insurancesList);
            // Asks the summary service to price the same car, dates, locations and extras with the
            // coupon passed in Param1.
            SummaryV2Request summaryRequest = new SummaryV2Request
            {
                Language = Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault(),
                Currency = Settings.LastSelectedCurrency,
                VehicleId = _carBinding.VehicleId,
                VendorId = _carBinding.VendorId,
                ExtraIdList = formattedString,
                PickupDate = _vehicleRequest.PickupDate,
                ReturnDate = _vehicleRequest.ReturnDate,
                PickupTime = _vehicleRequest.PickupTime,
                ReturnTime = _vehicleRequest.ReturnTime,
                PickupLocationId = _vehicleRequest.PickupLocation.LOCATIONID,
                ReturnLocationId = _vehicleRequest.ReturnLocation.LOCATIONID,
                Param1 = text
            };
            SummaryV2 result = await _manager.GetSummaryV2(summaryRequest);

            if (result.ReturnCode == "0" && result?.Vehicles != null)
            {
                request.Param10Value = text;

                // Both discounted prices come from the first vehicle in the result; one of them is
                // applied to TotalPrice depending on the mode.
                discountTotalPrice = result.Vehicles[0].DISCOUNTTOTALPRICE;
                discountTotalPricePayNow = result.Vehicles[0].DISCOUNTTOTALPRICEPAYNOW;

                if (IsPayLater && discountTotalPrice != 0)
                {
                    TotalPrice = discountTotalPrice;
                }
                else if (HasCreditCard && discountTotalPricePayNow != 0 && !IsPayAdvance)
                {
                    TotalPrice = discountTotalPricePayNow;
                }
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                    string.IsNullOrEmpty(result.Message) ? AppResources.ErrorMessage : result.Message, AppResources.Ok);
            }

            await NavigationHelper.HideLoading();
        }

        /// <summary>
        /// Advance amount is the commission percentage of the pay-now price plus extras; for
        /// example (900 + 100) × 20 / 100 = 200, and a commission of 0 charges the full 1000.
        /// </summary>
        private double CalculateAdvancePayment()
        {
            // Only the first agency's commission is used.
            double commissionRate = Convert.ToDouble(agencyInfo?.Agencies[0]?.AGENCYCOMMISSION);

            TotalPrice = commissionRate == 0 ? (_carBinding.TotalPricePayNow + extraTotalPrice) : ((_carBinding.TotalPricePayNow + extraTotalPrice) * commissionRate / 100);

            return TotalPrice;
        }

        /// <summary>
        /// Personal id and passport number both write CustomerPersonalNumber, so whichever was
        /// entered last is the one sent.
        /// </summary>
        private void OnPersonalIdCompleted(object e)
        {
            if (e == null)
                return;

            request.CustomerPersonalNumber = e.NullSafeToString();
        }

        private void OnPassportNoCompleted(object e)
        {
            if (e == null)
                return;

            request.CustomerPersonalNumber = e.NullSafeToString();
        }

        private void OnArrivalFlightNrCompleted(object e)
        {
            if (e == null)
                return;

            request.FlightNoArrival = e.ToString();
        }

        private void OnDepartureFlightNrCompleted(object e)
        {
            if (e == null)
                return;

            request.FlightNoDeparture = e.ToString();
        }

        private async void OnCardNumberCompleted(object e)
        {
            if (!(e is string text))
                return;

            // Only digits are kept, for example "4111 1111-1111 1111" becomes "4111111111111111".
            text = new string(text.Where(char.IsDigit).ToArray()).Trim();
            request.CreditCardNo = text;

            // Fewer than six digits cannot form a BIN, so the user is alerted and no bank lookup
            // happens.
            if (text.Length < 6)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, AppResources.InvalidCreditCardNumber, AppResources.Ok);
                return;
            }

            // Looks up the bank for the first six digits; the amount is the discounted pay-now
            // price when a coupon set one, otherwise the pay-now price plus extras.
            paymentSettings = await _manager.GetPaymentSettings(new PaymentSettingsRequest
            {
                BinNo = text.Substring(0, 6),
                AdvancedPaymentTypeActive = false,
                PaymentAmount = (discountTotalPricePayNow != 0
                    ? discountTotalPricePayNow : (_carBinding.TotalPricePayNow + extraTotalPrice))
                    .ToString("F").Replace(',', '.'),
                VendorId = App.Company.Information.DefaultVendorId,
                DomainId = App.Company.Information.DefaultDomainId,
                Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault()
            });

            if (paymentSettings.ReturnCode != "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, paymentSettings.Message, AppResources.Ok);
                return;
            }
            else
            {
                await CanMakeReservationControl();
            }
        }

        private async void OnExpiryMonthSelected(object e)
        {
            if (!(e is string text))
                return;

            request.ExpiredMonth = text.Trim();

            await CanMakeReservationControl();
        }

        private async void OnExpiryYearSelected(object e)
        {
            if (!(e is string text))
                return;

            // Keeps the last two digits of the padded year entry, for example "   2031   " becomes
            // "31".
            request.ExpiredYear = text.Trim().Substring(2, 2);

            await CanMakeReservationControl();
        }

        private async void OnSecurityCodeCompleted(object e)
        {
            if (e == null)
                return;

            request.SecurityCode = e.NullSafeToString().Trim();

            await CanMakeReservationControl();
        }

        private async void OnCardNameCompleted(object e)
        {
            if (e == null)
                return;

            request.CreditCardHolder = e.NullSafeToString().Trim();

            await CanMakeReservationControl();
        }

        /// <summary>
        /// Required-field check: name, surname, e-mail and the bound phone value always, the area
        /// code when it is shown, the company title for company customers and all five card fields
        /// for card payments. The field handlers call it but ignore the result; only
        /// OnMakeReservation acts on it.
        /// </summary>
        private async Task<bool> CanMakeReservationControl()
        {
            bool canMakeReservation = false;

            if (string.IsNullOrEmpty(request.CustomerName) ||
                string.IsNullOrEmpty(request.CustomerSurname) ||
                string.IsNullOrEmpty(request.CustomerEmail) ||
                string.IsNullOrEmpty(_telephone))
                return false;


            if (AreaCodeVisible)
            {
                if (string.IsNullOrEmpty(_areaCode))
                    return false;
            }

            canMakeReservation = true;

            // For company customers the result depends only on the title, though the card checks
            // below can still return false.
            if (IsCompany)
                canMakeReservation = !string.IsNullOrEmpty(request.CompanyTitle);

            if (HasCreditCard)
            {
                if (string.IsNullOrEmpty(request.CreditCardNo) ||
                    string.IsNullOrEmpty(request.ExpiredMonth) ||
                    string.IsNullOrEmpty(request.ExpiredYear) ||
                    string.IsNullOrEmpty(request.SecurityCode) ||
                    string.IsNullOrEmpty(request.CreditCardHolder))
                    return false;
            }

            return canMakeReservation;
        }

        #endregion

    }
}
