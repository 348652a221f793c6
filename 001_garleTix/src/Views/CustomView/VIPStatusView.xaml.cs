/*
 * Shows the saved VIP status as a colored label and, when tapped, opens the VIP status page or the
 * signup page. The status is read from Settings once, in the constructor.
 */
namespace garleTix.Views.CustomView {
    using System;
    using garleTix.Custom;
    using garleTix.Helpers;
    using garleTix.ViewModels.VIP;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VIPStatusView : ContentView {
        public VIPStatusView() {
            InitializeComponent();
            BindStatus();
        }

        private void BindStatus() {

            // The stored value is cast to the enum, so a number that matches no case falls to the
            // default orange, the same color as WaitingforApproval.
            var vipStatus = (VIPStatus)Settings.VIPStatus;
            VIPLabel.Text = Settings.VIPStatusName;
            switch (vipStatus) {
                case VIPStatus.WaitingforDocument:
                    VIPLabel.TextColor = Color.DeepSkyBlue;
                    break;
                case VIPStatus.WaitingforApproval:
                    VIPLabel.TextColor = Color.DarkOrange;
                    break;
                case VIPStatus.Denied:
                    VIPLabel.TextColor = Color.Red;
                    break;
                case VIPStatus.Approved:
                    VIPLabel.TextColor = Color.Green;
                    // The star appears only for Approved, and nothing here hides it again.
                    StarImage.IsVisible = true;
                    break;
                default:
                    VIPLabel.TextColor = Color.DarkOrange;
                    break;
            }
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e) {
            // Taps are ignored unless the user is flagged as VIP.
            if (!Settings.IsVIP) return;
            await NavigationHelper.ShowLoading(750);

            // Logged-in users see their status page, and all others are sent to signup.
            if (Settings.IsLogin) {
                await NavigationHelper.SetMain(new garleTix.Views.VIP.StatusPage(), "");
            }
            else {
                await NavigationHelper.SetMain(new SignupPage(), "");
            }

            // The loading indicator from above is hidden after either page is set.
            await NavigationHelper.HideLoading();
        }

    }
}
