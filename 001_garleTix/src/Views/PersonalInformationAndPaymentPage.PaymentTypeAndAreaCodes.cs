/*
 * Syncs the payment-type radio buttons with a selection index and fills the country phone-code
 * picker. LoadCountryAreaCodes runs only when Settings.IsVIP is set. It fetches countries for the
 * saved language, shows an alert when the return code isn't "0", lists each country as a picker
 * entry and then preselects a default code chosen by the active company.
 */
using System;
using System.Linq;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Provider;
using garleTix.Provider.Company.Companies;
using garleTix.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    public partial class PersonalInformationAndPaymentPage : CustomContentPage
    {
        #region Fields

        private void OnSelectionChangedCommand(object parameter)
        {
            // Non-int parameters are ignored, and the int is used as an index into rads.
            if (parameter is int key)
            {
                // Keys at or past the end of rads are skipped instead of throwing.
                if (key < PaymentTypeRadioButtonGroup.rads.Count)
                {
                    PaymentTypeRadioButtonGroup.rads[key].Checked = true;
                }
            }
        }

        #endregion

        private async void LoadCountryAreaCodes()
        {
            if (!Settings.IsVIP)
            {
                return;
            }

            var serviceManager = new ServiceManager();
            // Keeps only the part before the first hyphen, so "de-DE" sends "de"; a null setting
            // passes null.
            var language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault();
            Country country = await serviceManager.GetCountries(language);

            if (country.ReturnCode != "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, country.Message, AppResources.Ok);
                return;
            }

            foreach (CountryInfo info in country.CountryInfo)
            {
                // A country with phone code 49 gives "(" + its shortened name + ") +49".
                var item = "(" + MinimizeCountryName(info.CountryName) + ") +" + info.CountryPhoneCode;
                if (info.CountryPhoneCode == "49" || info.CountryPhoneCode == "90")
                {
                    // Each insert at 0 pushes the earlier one down, so +49 and +90 sit in reverse
                    // of their list order.
                    CountryAreaCodePicker.Items.Insert(0, item);
                }
                else
                {
                    CountryAreaCodePicker.Items.Add(item);
                }
            }

            // The two are moved to the front in the same order, so the indexes below, read from
            // this reordered list, match the picker. A code the list lacks gives -1, no selection.
            foreach (CountryInfo info in country.CountryInfo.Where(e => e.CountryPhoneCode == "49" || e.CountryPhoneCode == "90").ToList())
                country.CountryInfo.Move(country.CountryInfo.IndexOf(info), 0);

            // Pelmenex defaults to +49, every other company to +90.
            if (App.Company is Pelmenex)
            {
                CountryAreaCodePicker.SelectedIndex = country.CountryInfo.IndexOf(country.CountryInfo.FirstOrDefault(e => e.CountryPhoneCode == "49"));
            }
            else
            {
                CountryAreaCodePicker.SelectedIndex = country.CountryInfo.IndexOf(country.CountryInfo.FirstOrDefault(e => e.CountryPhoneCode == "90"));
            }
        }
    }
}
