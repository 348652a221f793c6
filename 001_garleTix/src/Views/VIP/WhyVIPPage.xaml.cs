/*
 * Builds a page that explains VIP benefits. The constructor fills a bulleted label from localized
 * resource strings, then adds toolbar items. On iOS only, a call button runs the app's shared call
 * command. Every platform gets a menu button whose icon depends on VIP status and the selected
 * language, and which opens the menu through the navigation helper.
 */
using garleTix.Helpers;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views.VIP
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhyVIPPage : Custom.CustomContentPage
    {
        public WhyVIPPage()
        {
            // Must run first so WhyVIPLabel exists before BindWhyVIPLabel sets its text.
            InitializeComponent();

            BindWhyVIPLabel();

            if (Device.RuntimePlatform == Device.iOS)
            {
                ToolbarItems.Add(new ToolbarItem(Resx.AppResources.Call, "Phone.png", () =>
                {
                    App.CallToCenterCommand.Execute(null);
            }, ToolbarItemOrder.Primary, -1));
            }

            NavigationPage.SetBackButtonTitle(this, string.Empty);
            var imageSource = new FileImageSource()
            {
                File = "Menu.png",
            };

            if (Settings.IsVIP)
            {
                // For a VIP, "en-US" gives "MenuEN"; a null language leaves just "Menu".
                imageSource.File = "Menu" + Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault()?.ToUpper();
            }

            var menuToolbarItem = new ToolbarItem()
            {
                Text = Resx.AppResources.Menu,
                Icon = imageSource,
                Priority = 1,
                Order = ToolbarItemOrder.Primary
        };


            menuToolbarItem.Clicked += async (sender, args) =>
            {

                await NavigationHelper.ShowMenu();
            };
            ToolbarItems.Add(menuToolbarItem);
        }

        private void BindWhyVIPLabel()
        {
            // Joins the seven resource texts as bullet lines, with no newline after the last.
            WhyVIPLabel.Text = string.Format("• " + Resx.AppResources.NoCreditCard + "\n" +
                                             "• " + Resx.AppResources.NoManyMiles + "\n" +
                                             "• " + Resx.AppResources.NoAdvancePayment + "\n" +
                                             "• " + Resx.AppResources.NoCostForPickupReturn + "\n" +
                                             "• " + Resx.AppResources.IncludeInsurance + "\n" +
                                             "• " + Resx.AppResources.IncludeSecondDriver + "\n" +
                                             "• " + Resx.AppResources.WholeDayCustomerService);
        }
    }
}
