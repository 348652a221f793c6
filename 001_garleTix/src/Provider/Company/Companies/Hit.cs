/*
 * Sealed settings class for Type.Hit, built by CompanyFactory.GetCompany; it carries fixed colors,
 * website, theme name and API credentials, with Information and HidePaymentMessage left for
 * callers to set.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public sealed class Hit : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#ff5e00");

        public Color LightPrimaryColor { get; } = Color.FromHex("#ff8e4c");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#cc4b00");

        public string Website { get; } = "https://www.brand01.example/";

        public string AndroidTheme { get; } = "HitTheme";

        /// <summary>
        /// Logo names here follow a different pattern from the other companies: no 2200 suffix on
        /// Android and a -40 suffix on iOS.
        /// </summary>
        public string AndroidLogo { get; } = "Hit.png";

        public string iOSLogo { get; } = "Hit-40.png";

        public Type CompanyType { get; } = Type.Hit;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
