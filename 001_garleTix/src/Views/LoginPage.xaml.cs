/*
 * Builds the login page's toolbar from stored settings. On iOS a call button running the app's
 * call-to-center command is added first. SetToolbarItem then adds one more item: a VIP user
 * without IsLoginAtLeast gets a sign-up item, and every other case gets a menu button that opens
 * NavigationHelper.ShowMenu.
 */
using System;
using System.Linq;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : CustomContentPage
    {
        public LoginPage()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                ToolbarItems.Add(new ToolbarItem(AppResources.Call, "Phone.png", () => App.CallToCenterCommand.Execute(null), ToolbarItemOrder.Primary, -1));
            }

            // An empty back-button title makes pages pushed on top of this one show the back arrow
            // without text.
            NavigationPage.SetBackButtonTitle(this, string.Empty);

            // Runs after the iOS call item is added, so that item comes first in ToolbarItems.
            SetToolbarItem();
        }

        void SetToolbarItem()
        {
            if (Settings.IsVIP)
            {
                if (Settings.IsLoginAtLeast)
                {
                    var menuIcon = new FileImageSource { File = "Menu.png" };

                    if (Settings.IsVIP)
                    {
                        // Keeps only the language part of the code and upper-cases it, e.g.
                        // "de-CH" gives "MenuDE"; a null language leaves just "Menu".
                        menuIcon.File = "Menu" + Settings.SelectedLanguageISO?.Split('-').FirstOrDefault()?.ToUpper();
                    }

                    var MenuToolBarItem = new ToolbarItem()
                    {
                        Text = AppResources.Menu,
                        Icon = menuIcon,
                        Priority = 1,
                        Order = ToolbarItemOrder.Primary
                    };
                    MenuToolBarItem.Clicked += async (sender, args) => await NavigationHelper.ShowMenu();

                    ToolbarItems.Add(MenuToolBarItem);
                }
                else
                {
                    ToolbarItems.Add(new ToolbarItem
                    {
                        Text = AppResources.Signup,
                        Command = new Command(async () => await (Application.Current.MainPage).Navigation.PopAsync())
                    });
                }
            }
            else
            {
                // Non-VIP users get the menu whether or not IsLoginAtLeast is set.
                var menuIcon = new FileImageSource { File = "Menu.png" };

                if (Settings.IsVIP)
                {
                    menuIcon.File = "Menu" + Settings.SelectedLanguageISO?.Split('-').FirstOrDefault()?.ToUpper();
                }

                var MenuToolBarItem = new ToolbarItem
                {
                    Text = AppResources.Menu,
                    Icon = menuIcon,
                    Priority = 1,
                    Order = ToolbarItemOrder.Primary
                };

                MenuToolBarItem.Clicked += async (sender, args) => await NavigationHelper.ShowMenu();
                ToolbarItems.Add(MenuToolBarItem);
            }
        }
    }
}
