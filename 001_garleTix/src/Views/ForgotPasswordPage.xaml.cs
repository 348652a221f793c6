/*
 * Sets up the password-recovery page. Each constructor builds the XAML, binds a
 * ForgotPasswordPageViewModel seeded with an email (empty when none is given), then calls
 * PageSettings to fill the toolbar. PageSettings adds an iOS-only call item, blanks the
 * back-button title and hands off to SetToolbarItem, which picks a menu item or a sign-up item
 * from the VIP and login flags in Settings.
 */
using System;
using System.Linq;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPage : CustomContentPage
    {

        public ForgotPasswordPage()
        {
            InitializeComponent();
            // With no email known, the view model gets an empty string rather than null.
            BindingContext = new ForgotPasswordPageViewModel(string.Empty);
            PageSettings();
        }

        public ForgotPasswordPage(string email)
        {
            InitializeComponent();
            BindingContext = new ForgotPasswordPageViewModel(email);
            PageSettings();
        }

        void PageSettings()
        {
            // The call item appears only on iOS, in the secondary toolbar order with priority -1.
            if (Device.RuntimePlatform == Device.iOS)
            {
                ToolbarItems.Add(new ToolbarItem(garleTix.Resx.AppResources.Call, "Phone.png", () =>
                {
                    App.CallToCenterCommand.Execute(null);
                }, ToolbarItemOrder.Secondary, -1));
            }
            // Pages pushed above this one show an empty back-button title.
            NavigationPage.SetBackButtonTitle(this, string.Empty);
            SetToolbarItem();
        }

        void SetToolbarItem()
        {
            // There are three outcomes: VIP and logged in gets the menu item, VIP not logged in
            // gets the sign-up item, and non-VIP users get the menu item with no login check.
            if (Settings.IsVIP)
            {
                if (Settings.IsLoginAtLeast)
                {
                    FileImageSource icon = new FileImageSource
                    {
                        File = "Menu.png"
                    };
                    if (Settings.IsVIP)
                    {
                        // The icon name uses the language part of the tag, so "de-AT" gives
                        // "MenuDE".
                        icon.File = "Menu" + Settings.SelectedLanguageISO?.Split('-').FirstOrDefault().ToUpper();
                    }
                    var menuItem = new ToolbarItem
                    {
                        Text = garleTix.Resx.AppResources.Menu,
                        Icon = icon,
                        Priority = 1,
                        Order = ToolbarItemOrder.Primary
                    };

                    menuItem.Clicked += async (sender, args) =>
                    {
                        await NavigationHelper.ShowMenu();
                    };

                    this.ToolbarItems.Add(menuItem);

                }
                else
                {
                    this.ToolbarItems.Add(new ToolbarItem
                    {
                        Text = garleTix.Resx.AppResources.Signup,
                        Command = new Command(async () =>
                        {
                            // The sign-up item pops the top page of the main page's navigation
                            // stack instead of pushing a new page.
                            await Application.Current.MainPage.Navigation.PopAsync();
                        })
                    });
                }
            }
            else
            {
                FileImageSource icon = new FileImageSource
                {
                    File = "Menu.png"
                };
                if (Settings.IsVIP)
                {
                    icon.File = "Menu" + Settings.SelectedLanguageISO?.Split('-').FirstOrDefault().ToUpper();
                }
                var menuItem = new ToolbarItem
                {
                    Text = garleTix.Resx.AppResources.Menu,
                    Icon = icon,
                    Priority = 1,
                    Order = ToolbarItemOrder.Primary
                };

                menuItem.Clicked += async (sender, args) =>
                {
                    await NavigationHelper.ShowMenu();
                };

                // This adds the same menu item as the logged-in VIP path.
                this.ToolbarItems.Add(menuItem);

            }

        }
    }
}
