/*
 * Sets up the app at launch. It loads a company profile from CompanyFactory, passes its API key
 * and password to ServiceManager, copies its colors into the application resources and raises
 * OnUseTheme. It then picks the UI culture and builds the root navigation page from the VIP and
 * login settings. The static members Company, RootPage, CallToCenterCommand and
 * CallToCenterIsExecuted are shared app-wide state, and OnStart starts App Center Analytics and
 * Crashes.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Provider;
using garleTix.Provider.Company;
using garleTix.Views;

using Plugin.Messaging;

using System;
using System.Threading.Tasks;
using System.Windows.Input;
using garleTix.Models;
using garleTix.Resx;

using Xamarin.Forms;
using garleTix.Views.CustomView;

namespace garleTix
{
	public partial class App : Application
	{
        /// <summary>
        /// Company profile shared across the app; InitializeStyles assigns it and
        /// InitializeCompanyInfo fills its Information.
        /// </summary>
        public static ICompany Company;

        public static ICommand CallToCenterCommand;
        /// <summary>
        /// True only while OnCallToCenter is showing its alert or dialing; it is set back to false
        /// afterwards.
        /// </summary>
        public static bool CallToCenterIsExecuted = false;

        /// <summary>
        /// SetStyle raises this with Company as the sender and null event arguments.
        /// </summary>
        public static EventHandler OnUseTheme;

        readonly Provider.Company.Type companyType = Provider.Company.Type.Brarilin;

        public static CustomNavigationPage RootPage { get; set; }

        public App ()
		{
			InitializeComponent();

            InitializeStyles();

            SetLocalization();
            InitializeCommands();
            InitializeCompanyInfo();
            InitializeMain();
        }

        async void InitializeStyles()
        {
            Company = await CompanyFactory.GetCompany(companyType);

            ServiceManager.Initialize(Company.ApiKey, Company.ApiPassword);

            // Overwrites these three resource entries with the company colors before SetStyle
            // raises the theme event.
            Current.Resources["PrimaryColor"] = Company.PrimaryColor;
            Current.Resources["LightPrimaryColor"] = Company.LightPrimaryColor;
            Current.Resources["DarkPrimaryColor"] = Company.DarkPrimaryColor;
            await SetStyle();
        }

        void InitializeMain()
        {
            Settings.IsVIP = Company.IsVIP;

            // A VIP company with neither login flag set lands on SignupPage; every other case,
            // including non-VIP, lands on FindVehiclePage.
            if(Settings.IsVIP)
            {
                if(!Settings.IsLogin && !Settings.IsLoginAtLeast)
                {
                    RootPage = new CustomNavigationPage(new SignupPage());

                } else {

                    RootPage = new CustomNavigationPage(new FindVehiclePage());
                }

            } else {
               RootPage = new CustomNavigationPage(new FindVehiclePage());
            }

            MainPage = RootPage;
            // NavigationHelper is given the same page instance that becomes MainPage.
            NavigationHelper.Initialize(RootPage);
        }

        void InitializeCommands()
        {
            CallToCenterCommand = new Command(OnCallToCenter);
        }

       async void InitializeCompanyInfo()
        {
            
            Company.Information = await CompanyFactory.GetCompanyInfo();

            // WhatsappView is redrawn only when a default vendor Whatsapp number is present.
            if(!string.IsNullOrEmpty(Company?.Information.DefaultVendorWhatsappTelephone))
                WhatsappView.RenderAgain.Execute(null);
        }

        async void OnCallToCenter()
        {
            // With no agent telephone known it returns before showing anything, and
            // CallToCenterIsExecuted stays false.
            if (Company.Information == null || string.IsNullOrEmpty(Company.Information?.AgentTelephone))
                return;

            CallToCenterIsExecuted = true;
            // The alert body is the telephone number, a blank line, then the description; result
            // is true when the user taps Call.
            bool result = await Application.Current.MainPage.DisplayAlert(AppResources.VehicleSupportLineTitle, string.Format(Company.Information.AgentTelephone + "\n\n" + AppResources.VehicleSupportLineDescription), AppResources.Call, AppResources.Cancel);

            if (result)
            {
                var phoneCall = CrossMessaging.Current.PhoneDialer;
                // Dialing happens only if the device reports it can place calls, using the trimmed
                // number.
                if (phoneCall.CanMakePhoneCall)
                    phoneCall.MakePhoneCall(Company.Information.AgentTelephone?.Trim());
            }

            CallToCenterIsExecuted = false;
        }

        private void SetLocalization()
        {
            // On first run the language defaults to "tr-TR"; on iOS and Android it is then
            // replaced by the device culture's two-letter code, e.g. en-US stores "en".
            if(string.IsNullOrEmpty(Settings.SelectedLanguageISO))
            {
                Settings.SelectedLanguageISO = "tr-TR";

                if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
                {
                    var ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo(string.Empty);
                    AppResources.Culture = ci;
                    DependencyService.Get<ILocalize>().SetLocale(ci);

                    Settings.SelectedLanguageISO = ci.TwoLetterISOLanguageName;
                }

            } else {

                // With a stored code, iOS and Android apply it to both the resources and the
                // locale; other platforms keep their culture unchanged.
                if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
                {
                    AppResources.Culture = DependencyService.Get<ILocalize>().GetCurrentCultureInfo(Settings.SelectedLanguageISO);
                    DependencyService.Get<ILocalize>().SetLocale(new System.Globalization.CultureInfo(Settings.SelectedLanguageISO));
                }
            }
        }

        /// <summary>
        /// Contains no awaits, so it completes synchronously after raising OnUseTheme.
        /// </summary>
        public static async Task SetStyle()
        {
            OnUseTheme?.Invoke(Company, null);
        }

        protected override void OnStart ()
		{
			// Starts App Center with Analytics and Crashes, passing one string that holds an app
			// secret per platform.
			AppCenter.Start("android={Your Android App secret here};" +
                  "uwp={Your UWP App secret here};" +
                  "ios={Your iOS App secret here}",
                  typeof(Analytics), typeof(Crashes));
        }
	}
}
