/*
 * Contract for turning an ISO code into a CultureInfo and for applying a culture as the locale.
 */
using System.Globalization;

namespace garleTix.Helpers
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo(string iso);
        void SetLocale(CultureInfo ci);
    }
}
