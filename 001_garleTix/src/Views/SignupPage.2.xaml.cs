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
            // Only the language part of the ISO setting is sent, so "de-DE" becomes "de"; a null
            // setting passes null.
            var countryInfo = await serviceManager.GetCountries(Settings.SelectedLanguageISO?.Split('-').FirstOrDefault());

            // A null response also lands here, since null is never equal to "0", and the alert
            // then shows a null message.
            if (countryInfo?.ReturnCode != "0")
            {
                await DisplayAlert(AppResources.Error, countryInfo?.Message, AppResources.Ok);
                return;
            }
            foreach (var item in countryInfo.CountryInfo)
            {
                if (item.CountryPhoneCode == "49" || item.CountryPhoneCode == "90")
                {
                    // Each preferred code is inserted at the top, so whichever one comes later in
                    // the list ends up first in the picker.
                    CountryAreaCodePicker.Items.Insert(0, "(" + MinimizeCountryName(item.CountryName) + ") +" + item.CountryPhoneCode);
                }
                else
                {
                    CountryAreaCodePicker.Items.Add("(" + MinimizeCountryName(item.CountryName) + ") +" + item.CountryPhoneCode);
                }
            }
            // Moving "49" and then "90" to the front puts "90" at 0 and "49" at 1 in the backing
            // list, keeping picker indexes in step with the data.
            countryInfo.CountryInfo.Move(countryInfo.CountryInfo.IndexOf(countryInfo.CountryInfo.FirstOrDefault(e => e.CountryPhoneCode == "49")), 0);
            countryInfo.CountryInfo.Move(countryInfo.CountryInfo.IndexOf(countryInfo.CountryInfo.FirstOrDefault(e => e.CountryPhoneCode == "90")), 0);
            // With both codes present, this index is 1.
            var index = countryInfo.CountryInfo.IndexOf(countryInfo.CountryInfo.FirstOrDefault(e => e.CountryPhoneCode == "49"));
            CountryAreaCodePicker.SelectedIndex = index;
        }
    }
}
