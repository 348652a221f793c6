// The Android implementation of garleTix.Helpers.ILocalize, which the first commit fetches from DependencyService
// but does not hold: the device's culture, and setting the app's culture.
using System.Globalization;
using System.Threading;
using garleTix.Helpers;

[assembly: Xamarin.Forms.Dependency(typeof(garleTix.Droid.Helpers.Localize))]

namespace garleTix.Droid.Helpers
{
    public class Localize : ILocalize
    {
        /// <summary>
        /// An empty code gives the device's culture; a device without one (the invariant culture) reports
        /// en-US, Android's default locale.
        /// </summary>
        public CultureInfo GetCurrentCultureInfo(string iso)
        {
            if (!string.IsNullOrEmpty(iso))
            {
                return new CultureInfo(iso);
            }
            var device = CultureInfo.CurrentUICulture;
            return device.Equals(CultureInfo.InvariantCulture) ? new CultureInfo("en-US") : device;
        }

        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            CultureInfo.DefaultThreadCurrentCulture = ci;
            CultureInfo.DefaultThreadCurrentUICulture = ci;
        }
    }
}
