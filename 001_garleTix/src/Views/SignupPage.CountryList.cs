/*
 * Loads the country list for the current language and fills the area-code picker with entries such
 * as "(name) +49", keeping the picker and the returned list in the same order. Entries with codes
 * 49 and 90 go first, and the 49 entry ends up selected.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.ViewModels;
using garleTix.Custom;
using System.Threading.Tasks;
using garleTix.Provider;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Resx;

namespace garleTix.Views
{
    public partial class SignupPage : CustomContentPage
    {
        async void FillCountryList()
        {
            await Task.Delay(1000);
            ServiceManager serviceManager = new ServiceManager();
            // Only the part before the first hyphen is sent, so a setting of "de-DE" asks for
            // "de"; a null setting sends null.
            var country = await serviceManager.GetCountries(Settings.SelectedLanguageISO?.Split('-').FirstOrDefault());

            // A null response also lands here because null differs from "0", and the alert then
            // shows no message.
            if (country?.ReturnCode != "0")
            {
                await DisplayAlert(AppResources.Error, country?.Message, AppResources.Ok);
                return;
            }
            foreach (var item in country.CountryInfo)
            {
                // Inserting at 0 reverses the preferred entries: with 49 listed before 90, the
                // picker ends as 90, 49, then the rest.
                if (item.CountryPhoneCode == "49" || item.CountryPhoneCode == "90")
                {
                    CountryAreaCodePicker.Items.Insert(0, "(" + MinimizeCountryName(item.CountryName) + ") +" + item.CountryPhoneCode);
                }
                else
                {
                    CountryAreaCodePicker.Items.Add("(" + MinimizeCountryName(item.CountryName) + ") +" + item.CountryPhoneCode);
                }
            }
            // Moving each preferred code to the front in the same order keeps the backing list in
            // step with the picker indexes.
            foreach (var item in country.CountryInfo.Where(e => e.CountryPhoneCode == "49" || e.CountryPhoneCode == "90").ToList())
                country.CountryInfo.Move(country.CountryInfo.IndexOf(item), 0);
            // Without a "49" entry this index is -1, which leaves the picker unselected.
            var index = country.CountryInfo.IndexOf(country.CountryInfo.FirstOrDefault(e => e.CountryPhoneCode == "49"));
            CountryAreaCodePicker.SelectedIndex = index;
        }
    }
}
