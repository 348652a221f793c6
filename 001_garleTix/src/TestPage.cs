/*
 * Runs a card payment through 3-D Secure from a page with one button, then posts a reservation
 * when the payment page reports success. The constructor sets up the service client, the
 * credentials from Default and the encryptor, and passes the key and password to ServiceManager. A
 * click fetches payment settings and requests a 3-D Secure control. It then opens the payment URL
 * in a modal WebPage whose command calls Executed. Executed reads the query-string text the page
 * sends back and, on success, copies the bank's result fields into a ReservationPostRequest; the
 * hasSuccess field guards that post.
 */
using System.Collections.Specialized;
using System.Web;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Provider;
using garleTix.Provider.Company.Companies;
using garleTix.Resx;
using garleTix.Views;
using Xamarin.Forms;

namespace garleTix
{
    public class TestPage : ContentPage
    {
        /// <summary>
        /// One client serves every remote call here: payment settings, 3-D Secure control and
        /// reservation posts.
        /// </summary>
        readonly ServiceManager manager;
        /// <summary>
        /// Supplies ApiKey and ApiPassword twice, to ServiceManager.Initialize and to the payment
        /// URL's query.
        /// </summary>
        readonly Default demo;

        /// <summary>
        /// Encrypts the password, vendor id and TYPE value of the payment URL; the ApiKey is sent
        /// as is.
        /// </summary>
        Encryption encryption;
        public TestPage()
        {
            manager = new ServiceManager();
            demo = new Provider.Company.Companies.Default();
            encryption = new Encryption();
            Title = "Test Page";

            var testButton = new Button { Text = "Test It", VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
            Content = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Children = { testButton } };

            // The handler does not await the async void method, so the click returns while the
            // service calls are still running.
            testButton.Clicked += (sender, args) =>
            {
                TestToCreditCardWith3d();
            };

            // Runs at construction, so the credentials are in place before any click can reach the
            // service calls.
            ServiceManager.Initialize(demo.ApiKey, demo.ApiPassword);
        }

        /// <summary>
        /// Chains three steps, each needing the last: the payment settings give the bank, the
        /// control response gives ThreeDsHtmlKey, and both feed the payment URL.
        /// </summary>
        private async void TestToCreditCardWith3d()
        {
            // The default domain and vendor ids from here are used in both requests and in the
            // URL.
            var companyInfo = App.Company.Information;
            // BinNo is the first six digits of the CardNumber sent below, and the amount matches
            // that request's PaymentAmount.
            var paymentSettings = await manager.GetPaymentSettings(new PaymentSettingsRequest
            {
                Language = "tr",
                DomainId = companyInfo.DefaultDomainId,
                VendorId = companyInfo.DefaultVendorId,
                AdvancedPaymentTypeActive = false,
                PaymentAmount = "1564.65",
                BinNo = "454359"
            });

            // Read once so every part of OrderNo comes from the same moment. Parts are
            // zero-padded: 2018-07-31 20:05:09 gives "180731200509".
            var date = System.DateTime.Now;

            // Takes the first bank in the settings response; an empty Bank list throws here and
            // the flow stops before any page opens.
            var threeDSecureControl = await manager.Post3dSecureControl(new Post3dSecureControlRequest
            {
                Language = "tr",
                Currency = "try",
                VendorId = companyInfo.DefaultVendorId,
                DomainId = companyInfo.DefaultDomainId,

                BankId = paymentSettings.Bank[0].BANKID,
                BankVendorId = paymentSettings.Bank[0].BANKVENDORID,

                CustomerEmailAddress = "test.user@mail.example",
                CardHolder = "Test User",
                CardNumber = "4543590000000006",
                ExpiredMonth = "12",
                ExpiredYear = "18",
                SecurityCode = "000",
                InstallmentCount = "0",
                PaymentAmount = "1564.65",

                IPAdress = "203.0.113.10",
                CallBackUrl = "https://dev.carrental.example/default.aspx?lng=tr",

                OrderNo = $"{date:yyMMddHHmmss}", //mevcut tarih ile oluşturulmuş fiş numarası default değer girilmek istenmiyorsa
            });

            // CONTENT carries the ThreeDsHtmlKey from the control response. The vendor id here is
            // encrypted, while the requests above send it plain.
            var paymentUrl = $"https://payment.carrental.example/payment/3Dsecure.aspx" +
                             $"?APIKEY={demo.ApiKey}&" +
                             $"APIPASSWORD={encryption.Encrypt(demo.ApiPassword)}&" +
                             $"VENDORID={encryption.Encrypt(companyInfo.DefaultVendorId)}&" +
                             $"CONTENT={threeDSecureControl.ThreeDsHtmlKey}&TYPE={encryption.Encrypt("t1")}";

            // Executed runs with whatever parameter the WebPage executes the command with; it
            // expects a query-string string.
            await NavigationHelper.PushModalAsync(new WebPage(new Command(Executed), paymentUrl));
        }

        /// <summary>
        /// True only from the start of a reservation post until it completes, so callbacks arriving
        /// during that post close the modal instead of posting a second reservation.
        /// </summary>
        bool hasSuccess;
        /// <summary>
        /// Handles each callback by substring matching, not by parsed keys, so one string can match
        /// both checks and get the loading overlay and the result handling.
        /// </summary>
        async void Executed(object o)
        {
            // A null or non-string parameter fails the pattern, so it closes the modal like a
            // callback during a post.
            if (!(o is string parameters) || hasSuccess)
            {
                await NavigationHelper.PopModalAsync();
                return;
            }

            // Only shows the overlay; nothing here closes the page for this case.
            if (parameters.Contains("confirm3ds"))
                await NavigationHelper.ShowLoading(750);

            // HideLoading is reached only inside this branch, so an overlay shown for a string
            // without "successfully" stays up.
            if (parameters.Contains("successfully"))
            {
                // Closes the page before parsing, so it is gone whatever value "successfully"
                // holds.
                await NavigationHelper.PopModalAsync();

                // A key missing from the string yields null, and that null goes into the Param
                // fields or the error message.
                NameValueCollection queryParameters = HttpUtility.ParseQueryString(parameters);

                var successfully = queryParameters["successfully"];
                var status = queryParameters["Status"];
                var auth = queryParameters["Auth"];
                var level = queryParameters["Level"];
                var txnid = queryParameters["Txnid"];
                var mdtext = queryParameters["Mdtext"];

                // Ordinal comparison: "True" or "1" takes the error branch.
                if (successfully == "true")
                {
                    hasSuccess = true;
                    // Param1 to Param5 carry Status, Auth, Level, Txnid and Mdtext in that order;
                    // the rest stay empty.
                    var post = new ReservationPostRequest
                    {
                        AdvancePaymentTypeActive = true,
                        CreditCardHolder = "Test User",
                        CreditCardNo = "4543590000000006",
                        ExpiredMonth = "12",
                        ExpiredYear = "18",
                        SecurityCode = "000",
                        CreditCardPaymentTypeActive = true,
                        PaidAmount = "1564.65",
                        BankId = 0,
                        BankVendorId = 0,
                        CompanyAddress = "",
                        CompanyTaxNo = "",
                        CompanyTaxOffice = "",
                        CompanyTitle = "",
                        Currency = "TRY",
                        CustomerEmail = "test.user@mail.example",
                        CustomerExplanation = "",
                        CustomerIP = "192.168.30.101",
                        CustomerInstutionTypeNo = "0",
                        CustomerName = "Test",
                        CustomerNote = "Test reservation",
                        CustomerPersonalNumber = "",
                        CustomerSurname = "User",
                        CustomerTelephone = "+905320000000",
                        ExtraIdList = "",
                        FlightNoArrival = "",
                        FlightNoDeparture = "",
                        InstallmentCount = "",
                        Language = "tr",
                        Param1Value = status,
                        Param2Value = auth,
                        Param3Value = level,
                        Param4Value = txnid,
                        Param5Value = mdtext,
                        Param6Value = "",
                        Param7Value = "",
                        Param8Value = "",
                        Param9Value = "",
                        Param10Value = "",
                        Param11Value = "",
                        Param12Value = "",
                        Param13Value = "",
                        Param14Value = "",
                        PickupDate = new System.DateTime(2018, 7, 31),
                        PickupLocationId = "40",
                        PickupTime = System.TimeSpan.FromHours(20),
                        ReturnDate = new System.DateTime(2018, 8, 9),
                        ReturnLocationId = "40",
                        ReturnTime = System.TimeSpan.FromHours(20),
                        SendMail = true,
                        ThreedPaymentActive = false,
                        UpdateResNo = "",
                        VehicleId = "5",
                        VendorId = "68",

                    };

                    await manager.PostReservation(post);
                    // Lets a later success callback post again once this post has completed.
                    hasSuccess = false;
                }
                else
                {
                    // Mdtext fills the format placeholder; a null Mdtext formats as empty text.
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error, string.Format(AppResources.SystemErrorMessage, mdtext), AppResources.Ok);
                }
                // Runs after both the reservation post and the error alert.
                await NavigationHelper.HideLoading();
            }

        }

        /// <summary>
        /// Posts a reservation straight away, with no payment settings or 3-D Secure step, so every
        /// Param field is empty. The vehicle and the pickup and return hours differ from the 3-D
        /// Secure path.
        /// </summary>
        private async void TestToCreditCard()
        {
            var post = new ReservationPostRequest
            {
                AdvancePaymentTypeActive = true,
                CreditCardHolder = "Test User",
                CreditCardNo = "4543590000000006",
                ExpiredMonth = "12",
                ExpiredYear = "18",
                SecurityCode = "000",
                CreditCardPaymentTypeActive = true,
                PaidAmount = "1564.65",
                BankId = 0,
                BankVendorId = 0,
                CompanyAddress = "",
                CompanyTaxNo = "",
                CompanyTaxOffice = "",
                CompanyTitle = "",
                Currency = "TRY",
                CustomerEmail = "test.user@mail.example",
                CustomerExplanation = "",
                CustomerIP = "192.168.30.101",
                CustomerInstutionTypeNo = "0",
                CustomerName = "Test",
                CustomerNote = "Test reservation",
                CustomerPersonalNumber = "",
                CustomerSurname = "User",
                CustomerTelephone = "+905320000000",
                ExtraIdList = "",
                FlightNoArrival = "",
                FlightNoDeparture = "",
                InstallmentCount = "",
                Language = "tr",
                Param1Value = "",
                Param2Value = "",
                Param3Value = "",
                Param4Value = "",
                Param5Value = "",
                Param6Value = "",
                Param7Value = "",
                Param8Value = "",
                Param9Value = "",
                Param10Value = "",
                Param11Value = "",
                Param12Value = "",
                Param13Value = "",
                Param14Value = "",
                PickupDate = new System.DateTime(2018, 7, 31),
                PickupLocationId = "40",
                PickupTime = System.TimeSpan.FromHours(18),
                ReturnDate = new System.DateTime(2018, 8, 9),
                ReturnLocationId = "40",
                ReturnTime = System.TimeSpan.FromHours(18),
                SendMail = true,
                ThreedPaymentActive = false,
                UpdateResNo = "",
                VehicleId = "3",
                VendorId = "68",

            };

            // The response is awaited but not read.
            await manager.PostReservation(post);
        }
    }
}
