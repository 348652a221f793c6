/*
 * Sets up this page's toolbar after loading its XAML: on iOS it adds a call button, then a menu
 * button whose icon depends on VIP status and language.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.ViewModels;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchReservationPage
    {
        public SearchReservationPage()
        {
            InitializeComponent();
            // The call button is added only on iOS, and ahead of the menu item.
            if (Device.RuntimePlatform == Device.iOS)
                ToolbarItems.Add(new ToolbarItem(Resx.AppResources.Call, "Phone.png", () =>
                {
                    App.CallToCenterCommand.Execute(null);
                }, ToolbarItemOrder.Primary));

            // Pages pushed on top of this one show no back-button title text.
            NavigationPage.SetBackButtonTitle(this, string.Empty);

            var menuIconSourceFile = new FileImageSource { File = "Menu.png" };
            // Example: language "en-US" gives "MenuEN". A null language gives plain "Menu", with
            // no ".png".
            if (Helpers.Settings.IsVIP)
                menuIconSourceFile.File = "Menu" + Helpers.Settings.SelectedLanguageISO?.Split('-').FirstOrDefault()?.ToUpper();

            var menuItem = new ToolbarItem
            {
                Text = Resx.AppResources.Menu,
                Icon = menuIconSourceFile,
                Priority = 1,
                Order = ToolbarItemOrder.Primary
            };
            menuItem.Clicked += async (sender, args) =>
            {
                await Helpers.NavigationHelper.ShowMenu();
            };
            ToolbarItems.Add(menuItem);
        }
    }
}
