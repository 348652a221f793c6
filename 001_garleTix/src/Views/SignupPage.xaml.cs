/*
 * Builds the signup page's toolbar and passes the country area code picker's choice to the view
 * model. The constructor loads the XAML first. It then adds a call button on iOS only, clears the
 * back button title, adds a menu or login item based on the VIP and login settings, and fills the
 * country list. A picker selection goes straight to the view model's area code command with the
 * selected item.
 */
using Acr.UserDialogs;
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupPage : Custom.CustomContentPage
    {
        public SignupPage()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                var callAction = new ToolbarItem(Resx.AppResources.Call, "Phone.png", () => { App.CallToCenterCommand.Execute(null); }, ToolbarItemOrder.Primary);
                ToolbarItems.Add(callAction);
            }

            // An empty back title means pages pushed from here show no text beside their back
            // arrow.
            NavigationPage.SetBackButtonTitle(this, string.Empty);

            SetToolbarItem();

            BindCountries();
        }

        void BindCountries()
        {
            FillCountryList();
        }

        void SetToolbarItem()
        {
            // VIP users get the menu only once logged in and a Login item otherwise, while non-VIP
            // users get the plain menu icon.
            if (Helpers.Settings.IsVIP)
            {
                if (Helpers.Settings.IsLoginAtLeast)
                {
                    var menuImage = new FileImageSource { File = "Menu.png" };

                    if (Helpers.Settings.IsVIP)
                    {
                        // The icon name uses the uppercased language part of the ISO code, so
                        // "en-US" gives "MenuEN", and a null setting gives just "Menu".
                        menuImage.File = $"Menu{Helpers.Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault()?.ToUpper()}";
                    }

                    var menuAction = new ToolbarItem
                    {
                        Text = Resx.AppResources.Menu,
                        Icon = menuImage,
                        Priority = 1,
                        Order = ToolbarItemOrder.Primary
                    };

                    menuAction.Clicked += async (sender, args) =>
                    {
                        await NavigationHelper.ShowMenu();
                    };

                    ToolbarItems.Add(menuAction);
                }
                else
                {
                    // The Login item runs the view model's command instead of using a Clicked
                    // handler like the menu item.
                    ToolbarItems.Add(new ToolbarItem { Text = Resx.AppResources.Login, Command = ViewModel.LoginCommand });
                }
            }
            else
            {
                var menuImage = new FileImageSource { File = "Menu.png" };

                if (Helpers.Settings.IsVIP)
                {
                    menuImage.File = $"Menu{Helpers.Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault()?.ToUpper()}";
                }

                var menuAction = new ToolbarItem
                {
                    Text = Resx.AppResources.Menu,
                    Icon = menuImage,
                    Priority = 1,
                    Order = ToolbarItemOrder.Primary
                };

                menuAction.Clicked += async (sender, args) =>
                {
                    await NavigationHelper.ShowMenu();
                };

                ToolbarItems.Add(menuAction);
            }
        }

        string MinimizeCountryName(string country)
        {
            // Names longer than 10 characters keep their first 10 plus "..", so "Netherlands"
            // becomes "Netherland..", while null and shorter names are returned unchanged.
            return country?.Length > 10 ? country.Substring(0, 10) + ".." : country;
        }

        private void CountryAreaCodePicker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Events from any sender that is not a CustomPicker are ignored, so the command never
            // runs for them.
            if (!(sender is Custom.CustomPicker cp))
                return;

            ViewModel.TelephoneAreaCodeSelectedCommand.Execute(cp.SelectedItem);
        }
    }
}
