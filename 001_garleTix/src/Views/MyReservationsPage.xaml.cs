/*
 * Builds a page whose toolbar holds one menu button, with an icon chosen by VIP status and
 * language, and whose tap awaits the shared navigation helper's menu.
 */
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Custom;
using static garleTix.ConstVariables;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyReservationsPage : CustomContentPage
    {
        public MyReservationsPage()
        {
            InitializeComponent();

            var imageSource = new FileImageSource
            {
                File = "Menu.png"
            };

            if (Helpers.Settings.IsVIP)
            {
                // Takes the part of the ISO code before the first hyphen and uppercases it, so
                // "en-US" gives "MenuEN"; a null setting gives plain "Menu".
                imageSource.File = $"Menu{Helpers.Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault()?.ToUpper()}";
            }

            var menuButton = new ToolbarItem
            {
                Text = Resx.AppResources.Menu,
                Icon = imageSource,
                Priority = 1,
                Order = ToolbarItemOrder.Primary
            };

            menuButton.Clicked += async (sender, args) =>
            {
                await Helpers.NavigationHelper.ShowMenu();
            };

            ToolbarItems.Add(menuButton);

            // An empty title leaves the back button text blank on pages pushed over this one.
            NavigationPage.SetBackButtonTitle(this, string.Empty);
        }
    }
}
