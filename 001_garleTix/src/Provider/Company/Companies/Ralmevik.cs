/*
 * Read-only branding, API credentials and type value for Type.Ralmevik, returned as a new instance
 * by CompanyFactory.GetCompany; Information starts null until assigned.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Ralmevik : ICompany
    {
        #region ICompany Members

        /// <summary>
        /// No initializer, so always false.
        /// </summary>
        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#fd4f00");

        public Color LightPrimaryColor { get; } = Color.FromHex("#f78c5b");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#cf4b0f");

        public string Website { get; } = "http://www.brand14.example/";

        public string AndroidTheme { get; } = "RalmevikTheme";

        public string AndroidLogo { get; } = "Ralmevik2200.png";

        public string iOSLogo { get; } = "Ralmevik.png";

        public Type CompanyType { get; } = Type.Ralmevik;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        /// <summary>
        /// Preset to true, so each new Ralmevik instance starts with this flag set.
        /// </summary>
        public bool HidePaymentMessage { get; set; } = true;

        #endregion
    }
}
