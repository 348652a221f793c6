/*
 * One ICompany implementation with fixed brand settings: theme colors, website, Android theme and
 * logo, iOS logo, company type and API credentials. Information and HidePaymentMessage are the
 * only settable members.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Jalvezo : ICompany
    {
        #region ICompany Members

        /// <summary>
        /// No setter and no initializer, so this stays false for every instance.
        /// </summary>
        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        /// <summary>
        /// Hex colors are parsed once, at construction, and cannot change afterwards.
        /// </summary>
        public Color PrimaryColor { get; } = Color.FromHex("#00838f");

        public Color LightPrimaryColor { get; } = Color.FromHex("#4fb3bf");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#005662");

        public string Website { get; } = "https://www.brand11.example/";

        public string AndroidTheme { get; } = "JalvezoTheme";

        public string AndroidLogo { get; } = "Jalvezo2200.png";

        public string iOSLogo { get; } = "Jalvezo.png";

        public Type CompanyType { get; } = Type.Jalvezo;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
