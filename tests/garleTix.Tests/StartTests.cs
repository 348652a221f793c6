/*
 * Starts the app through Phone, which clears stored settings and waits for the search page's
 * places, then checks the places, the company settings and the theme; a restart that keeps
 * settings must theme only the new activity.
 */
using System.Linq;
using garleTix.Droid;
using garleTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace garleTix.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSearchPageWithTheServicePlacesAndTheEditionsSettings()
        {
            var page = Phone.Start();

            var places = Phone.Run(() => Phone.Field<Picker>(page, "PickupCityPicker").ItemsSource.Cast<LocationInfo>().Select(l => l.LOCATIONNAME).ToList());
            Assert.Equal(new[] { "Istanbul Airport", "Sabiha Gökçen Airport", "Istanbul Şişli Office", "Antalya Airport", "Antalya City Office", "Izmir Adnan Menderes Airport" }, places);
            // Start waits only for the places, so the company settings are polled for separately.
            Phone.WaitFor(() => App.Company?.Information?.AgentTelephone == "+90 212 555 01 00", "the company settings");
            Assert.Equal("12", App.Company.Information.DefaultVendorId);
            Assert.Equal(Resource.Style.BrarilinTheme, Host.Context.ThemeId);

            // reopened: the new activity alone takes the theme
            var closed = Host.Context;
            // Setting 0 on the old context lets the last assertion show that the restart left it
            // unthemed.
            Phone.Run(() => closed.SetTheme(0));
            Phone.Start(keepSettings: true);
            Phone.WaitFor(() => Host.Context != closed && Host.Context.ThemeId == Resource.Style.BrarilinTheme, "the theme of the new activity");
            Assert.Equal(0, closed.ThemeId);
        }
    }
}
