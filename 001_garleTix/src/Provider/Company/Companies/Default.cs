/*
 * Fallback company settings: CompanyFactory.GetCompany returns a new instance for Type.Default and
 * for any Type value it has no case for, using generic theme and logo names.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public sealed class Default : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        /// <summary>
        /// No initializer, so this holds the default value of Type rather than a value chosen by
        /// this class.
        /// </summary>
        public Type CompanyType { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#ffc503");

        public Color LightPrimaryColor { get; } = Color.FromHex("#fdd12d");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#e7b50d");

        public string Website { get; } = "https://www.brand00.example/";

        public string AndroidTheme { get; } = "MainTheme";

        public string AndroidLogo { get; } = "icon.png";

        public string iOSLogo { get; } = "icon.png";

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
