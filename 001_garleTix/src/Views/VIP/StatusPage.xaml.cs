/*
 * Runs the VIP status screen. The XAML controls are built first, and the menu button opens the app
 * menu. Country and VIP-level choices arrive through static CrossPageModal events and drive the
 * ViewModel. Both handlers are created once in the constructor and stored, so appearing and
 * disappearing add and remove the same delegate instances. Each choice runs on the main thread, is
 * logged to App Center, and is then handed to the ViewModel; a level choice first closes the modal
 * page.
 */
using System;
using garleTix.Custom;
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.Resx;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views.VIP
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatusPage : CustomContentPage
    {
        // Held so that the static CrossPageModal events let go of this page while it is not shown.
        private readonly Action<string, string> _onSelectedCountry;
        private readonly Action<string> _onSelectedVipLevel;

        /// <summary>
        /// Shows status plans; country and level choices arrive as CrossPageModal events while the
        /// page is shown, and each is tracked in App Center before the ViewModel loads matching
        /// data.
        /// </summary>
        public StatusPage()
        {
            // Must run before the MenuButton handler is attached, since MenuButton is a XAML-named
            // control and is only assigned here.
            InitializeComponent();

            Init();

            _onSelectedCountry = (selectedCountryName, selectedCountryPhoneCode) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The country name is used both as the event name and as a property key, with
                    // the phone code as that key's value.
                    Analytics.TrackEvent(selectedCountryName, new System.Collections.Generic.Dictionary<string, string>{
                        { "Pick", "Ülkeler"},
                        { "Lang", "SeçimYapıldı"},
                        { selectedCountryName , selectedCountryPhoneCode}
                    });

                    await ViewModel.SetCountry(selectedCountryName);
                });
            };

            _onSelectedVipLevel = (slectedVIPLevelID) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The modal is looked up by its registered name and closed before the plan
                    // loads.
                    var page = CrossPageModal.GetPage(nameof(CrossPageModal)) as CrossPageModal;
                    await page?.DisAppear();

                    Analytics.TrackEvent("StatusPage -> Bronze, Silver, Gold Seçildi", new System.Collections.Generic.Dictionary<string, string>{
                        { "Pick", "Bronze , Silver , Gold"},
                        { "Lang", "SeçimYapıldı"},
                        { "StatusPage", slectedVIPLevelID}
                    });

                    await ViewModel.LoadStatusPlan(slectedVIPLevelID);
                });
            };

            // Attached once in the constructor, so it stays on across appearances, unlike the
            // modal events.
            MenuButton.Clicked += async (s, args) =>
            {
                await NavigationHelper.ShowMenu();
            };
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            CrossPageModal.OnSelectedCountry += _onSelectedCountry;
            CrossPageModal.OnSelectedVipLevel += _onSelectedVipLevel;

            // Rebuilt on every appearance and forwards to the app-wide call-center command.
            CallCenterCommand = new Command(() =>
            {
                App.CallToCenterCommand.Execute(null);
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            CrossPageModal.OnSelectedCountry -= _onSelectedCountry;
            CrossPageModal.OnSelectedVipLevel -= _onSelectedVipLevel;
        }
    }
}
