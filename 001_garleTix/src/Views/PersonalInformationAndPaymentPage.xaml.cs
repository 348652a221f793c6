/*
 * Code-behind for the page that collects personal and payment details for a car booking. The
 * constructor passes the chosen car, request, services, extras, insurances and extras total to a
 * new view model, which becomes the binding context. It then adds a menu toolbar item, presets the
 * expiry pickers and loads country area codes. The event handlers forward each picker or radio
 * selection to the matching view model command, and the card number entry strips out non-digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Resx;
using garleTix.ViewModels;

namespace garleTix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PersonalInformationAndPaymentPage : CustomContentPage
	{
		private readonly PersonalInformationAndPaymentPageViewModel _viewModel;

		/// <summary>
		/// Static, so every new page overwrites it and it ends up pointing at the handler of the
		/// most recently built page.
		/// </summary>
		public static Command RadioButton_SelectedIndexChanged;

		public PersonalInformationAndPaymentPage(CarListBinding carBinding, VehicleRequest vehicleRequest, IList<RentalCondition> includingServicesList, IList<ExtrasBinding> extrasList, IList<ExtrasBinding> insurancesList, double extraTotalPrice)
		{
			InitializeComponent();

            RadioButton_SelectedIndexChanged = new Command(OnSelectionChangedCommand);

            _viewModel = new PersonalInformationAndPaymentPageViewModel(carBinding, vehicleRequest, includingServicesList, extrasList, insurancesList, extraTotalPrice);
			BindingContext = _viewModel;

            #region ToolbarItems
            var menuImage = new FileImageSource { File = "Menu.png" };
            // VIP users get a language-specific icon name, e.g. "en-US" becomes "MenuEN".
            if (Settings.IsVIP)
                menuImage.File = "Menu" + Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault()?.ToUpper();
            var menu = new ToolbarItem { Text = AppResources.Menu, Icon = menuImage, Priority = 1, Order = ToolbarItemOrder.Secondary };
            menu.Clicked += async (sender, args) => await NavigationHelper.ShowMenu();
            ToolbarItems.Add(menu);
            #endregion

            // Selects the twelfth month entry and the first year entry as defaults.
            CreditCardMonthPicker.SelectedIndex = 11;
			CreditCardYearPicker.SelectedIndex = 0;

            BindCountries();
		}

        void BindCountries()
        {
            LoadCountryAreaCodes();
        }

        /// <summary>
        /// Cuts names over 10 characters to 10 plus "..", e.g. "Netherlands" (11) becomes
        /// "Netherland..". Null or shorter names are returned as they are.
        /// </summary>
        string MinimizeCountryName(string country)
        {
            if (country?.Length > 10)
            {
                return country.Substring(0, 10) + "..";
            }

            return country;
        }

		void CreditCardMonthPicker_OnSelectedIndexChanged(object sender, EventArgs e)
		{
            if(sender is CustomPicker picker)
            {
                _viewModel.ExpiryMonthSelectedCommand.Execute(picker.SelectedItem);
			}
		}

		void CreditCardYearPicker_OnSelectedIndexChanged(object sender, EventArgs e)
		{
            if (sender is CustomPicker picker)
            {
                _viewModel.ExpiryYearSelectedCommand.Execute(picker.SelectedItem);
            }
        }

		void PaymentTypeRadioButtonGroup_OnCheckedChanged(object sender, int e)
		{
			_viewModel.RadiButtonCheckedCommand.Execute(e);
		}

		void CountryAreaCodePicker_OnSelectedIndexChanged(object sender, EventArgs e)
		{
            // Events from senders that are not a CustomPicker are ignored.
            if (!(sender is CustomPicker picker))
                return;

            _viewModel.TelephoneAreaCodeSelectedCommand.Execute(picker.SelectedItem);
		}

		void CreditCardNumberEntry_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			// An empty or whitespace value is left alone, so clearing the field is not rewritten.
			if (string.IsNullOrWhiteSpace(e.NewTextValue))
				return;

			var isAllDigits = e.NewTextValue?.ToCharArray().All(Char.IsDigit);
			// Every non-digit is dropped, so a pasted number with separators keeps all its digits.
			// Setting Text raises this handler again, which then finds the text all digits.
			CreditCardNumberEntry.Text = isAllDigits == true ? e.NewTextValue : new string(e.NewTextValue.Where(Char.IsDigit).ToArray());
		}
	}
}
