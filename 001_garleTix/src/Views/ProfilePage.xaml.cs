/*
 * Builds the profile page toolbar: a call button on iOS only, and a menu button whose icon follows
 * VIP status and the chosen language and opens the menu when tapped.
 */
using System;
using System.Linq;
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Resx;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : Custom.CustomContentPage
    {
        public ProfilePage()
        {
            InitializeComponent();

            // The call item uses priority -1 and the menu item uses 1, which sets their order in
            // the toolbar.
            if (Device.RuntimePlatform == Device.iOS)
                ToolbarItems.Add(new ToolbarItem(AppResources.Call, "Phone.png", () => App.CallToCenterCommand.Execute(null), ToolbarItemOrder.Primary, -1));

            NavigationPage.SetBackButtonTitle(this, string.Empty);

            var menuIcon = new FileImageSource { File = "Menu.png" };

            if (Settings.IsVIP)
            {
                // Takes the language code before the first hyphen in upper case, so "en-US" gives
                // "MenuEN", and a null setting gives "Menu".
                menuIcon.File = $"Menu{Settings.SelectedLanguageISO?.Split('-').FirstOrDefault()?.ToUpper()}";
            }
            var toolbarItem = new ToolbarItem { Text = AppResources.Menu, Icon = menuIcon, Priority = 1, Order = ToolbarItemOrder.Primary };
            toolbarItem.Clicked += async (sender, args) => await NavigationHelper.ShowMenu();
            ToolbarItems.Add(toolbarItem);
        }
    }
}
