/*
 * One ICompany implementation with fixed brand settings: three theme colors, website, Android
 * theme and logo, iOS logo, company type and API credentials. Only Information and
 * HidePaymentMessage can be changed at run time.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Elneria : ICompany
    {
        #region ICompany Members

        /// <summary>
        /// Has no setter and no initializer, so it is always false.
        /// </summary>
        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        /// <summary>
        /// Each hex color is parsed once, when the object is created.
        /// </summary>
        public Color PrimaryColor { get; } = Color.FromHex("#2e7d32");

        public Color LightPrimaryColor { get; } = Color.FromHex("#66bb6a");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#1b5e20");

        public string Website { get; } = "https://www.brand07.example/";

        public string AndroidTheme { get; } = "ElneriaTheme";

        public string AndroidLogo { get; } = "Elneria2200.png";

        public string iOSLogo { get; } = "Elneria.png";

        public Type CompanyType { get; } = Type.Elneria;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
