/*
 * Read-only colors, website, theme and logo names and API credentials for Type.Galnomex, which
 * CompanyFactory.GetCompany returns as a new instance; Information starts null and holds whatever
 * CompanyInfo a caller stores in it.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Galnomex : ICompany
    {
        #region ICompany Members

        /// <summary>
        /// No initializer, so Galnomex is never a VIP company.
        /// </summary>
        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#d1461d");

        public Color LightPrimaryColor { get; } = Color.FromHex("#e86e4a");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#ab4020");

        public string Website { get; } = "https://www.brand05.example/";

        public string AndroidTheme { get; } = "GalnomexTheme";

        public string AndroidLogo { get; } = "Galnomex2200.png";

        public string iOSLogo { get; } = "Galnomex.png";

        public Type CompanyType { get; } = Type.Galnomex;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
