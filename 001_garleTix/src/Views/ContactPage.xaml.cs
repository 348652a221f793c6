/*
 * Loads the XAML and builds the toolbar: on iOS a call item that runs the app's shared call
 * command, then a menu item that opens the menu and whose icon depends on VIP status and language.
 */
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Resx;
using System;
using System.Linq;

using Xamarin.Forms;

namespace garleTix.Views
{
    public partial class ContactPage : CustomContentPage
    {
        public ContactPage()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // Added only on iOS; its priority of -1, against the menu item's 1, sets their
                // relative order in the toolbar.
                ToolbarItems.Add(new ToolbarItem(AppResources.Call, "Phone.png", () =>
                {
                    App.CallToCenterCommand.Execute(null);
                }, order: ToolbarItemOrder.Primary, priority: -1));
            }

            NavigationPage.SetBackButtonTitle(this, string.Empty);

            FileImageSource menuImage = new FileImageSource()
            {
                File = "Menu.png"
            };

            if (Settings.IsVIP)
            {
                // Keeps only the language part of the ISO code, upper-cased: "pt-BR" gives
                // "MenuPT", and a null code gives just "Menu".
                menuImage.File = $"Menu{Settings.SelectedLanguageISO?.Split('-').FirstOrDefault()?.ToUpper()}";
            }

            var menuItem = new ToolbarItem()
            {
                Text = AppResources.Menu,
                Icon = menuImage,
                Priority = 1,
                Order = ToolbarItemOrder.Primary
            };

            menuItem.Clicked += async (sender, args) =>
            {
                await NavigationHelper.ShowMenu();
            };

            ToolbarItems.Add(menuItem);
        }
    }
}
