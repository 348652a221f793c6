/*
 * Builds the vehicle search form, with pickers for pickup and return city, the dates and currency,
 * plus toolbar items for the menu and for calling. The constructor sets up the controls at once
 * and starts BindLocations without awaiting it. That method later loads locations from
 * ServiceManager, fills the pickers and the view model's PickupList, and restores the last chosen
 * location and currency indexes. Selection-change handlers pass the selected item to view model
 * commands, and choosing a pickup city also moves the return picker to the same index.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Provider;
using garleTix.ViewModels;
using System.Threading.Tasks;
using garleTix.Resx;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FindVehiclePage : CustomContentPage
    {
        /// <summary>
        /// Static, so each new page overwrites it and callers reach the most recently built
        /// instance.
        /// </summary>
        public static ICommand UpdateCurrency;

        public FindVehiclePage()
        {
            InitializeComponent();

            // Fire-and-forget: the constructor returns before any locations arrive.
            BindLocations();

            PickupDatePicker.MinimumDate = DateTime.Now;
            // A return may start no earlier than one day after construction time.
            ReturnDatePicker.MinimumDate = DateTime.Now.AddDays(1);

            var menuIcon = new FileImageSource { File = "Menu.png" };

            if (Settings.IsVIP)
            {
                // Uses only the language part of the ISO code, e.g. "de-DE" gives "MenuDE".
                menuIcon.File = $"Menu{Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault()?.ToUpper()}";
            }

            ToolbarItem menuIconToolbarItem = new ToolbarItem { Text = AppResources.Menu, Icon = menuIcon, Priority = 1, Order = ToolbarItemOrder.Secondary };
            menuIconToolbarItem.Clicked += async (sender, args) =>
            {
                await NavigationHelper.ShowMenu();
            };
            ToolbarItems.Add(menuIconToolbarItem);

            // The call item is added only on iOS.
            if (Device.RuntimePlatform == Device.iOS)
            {
                ToolbarItems.Add(new ToolbarItem(AppResources.Call, "Phone.png", () =>
                {
                    (App.CallToCenterCommand).Execute(null);
                }, ToolbarItemOrder.Secondary, -1));
            }

            NavigationPage.SetBackButtonTitle(this, string.Empty);

            UpdateCurrency = new Command(SelectCurrency);
        }

        async void BindLocations()
        {
            // Waits one second before requesting locations.
            await Task.Delay(1000);

            var client = new ServiceManager();
            // Sends only the language part, e.g. "en-US" becomes "en", or null when no language is
            // set.
            var response = await client.GetLocations(Settings.SelectedLanguageISO?.Split('-').FirstOrDefault());

            PickupCityPicker.ItemsSource = response;
            ReturnCityPicker.ItemsSource = response;

            foreach (LocationInfo locationInfo in response)
            {
                ViewModel.PickupList.Add(locationInfo);
            }

            ViewModel._pickupLocation = response.FirstOrDefault(e => e.LOCATIONID == Settings.LastSelectedLocationId);
            ViewModel._returnLocation = response.FirstOrDefault(e => e.LOCATIONID == Settings.LastSelectedLocationId);
            // Setting these indexes raises the SelectedIndexChanged handlers below, which pass the
            // restored items to the view model commands.
            PickupCityPicker.SelectedIndex = Settings.LastSelectedLocationIndex;
            ReturnCityPicker.SelectedIndex = Settings.LastSelectedLocationIndex;
            CurrencyPicker.SelectedIndex = Settings.LastSelectedCurrencyIndex;
        }

        void PickupCityPicker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is CustomPicker picker)) return;
            ViewModel.PickupCitySelectedCommand.Execute(picker.SelectedItem);
            // Copies the pickup choice into the return picker, which then fires its own handler
            // and updates the return location too.
            ReturnCityPicker.SelectedIndex = picker.SelectedIndex;
        }

        void ReturnCityPicker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is CustomPicker picker)
            {
                ViewModel.ReturnCitySelectedCommand.Execute(picker.SelectedItem);
            }
        }

        void CurrencyPicker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is CustomPicker picker)
            {
                ViewModel.CurrencySelectedCommand.Execute(picker.SelectedItem);
            }
        }

        void PickupCityPicker_OnTapped(object sender, EventArgs e)
        {
            // Focusing a picker opens its selection list.
            PickupCityPicker.Focus();
        }

        void PickupDatePicker_OnTapped(object sender, EventArgs e)
        {
            PickupDatePicker.Focus();
        }

        void ReturnCityPicker_OnTapped(object sender, EventArgs e)
        {
            ReturnCityPicker.Focus();
        }

        void ReturnDatePicker_OnTapped(object sender, EventArgs e)
        {
            ReturnDatePicker.Focus();
        }
    }
}
