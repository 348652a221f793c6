/*
 * Holds the branding and API settings for one company: three theme colors, website, Android theme
 * and logo, iOS logo and credentials. CompanyFactory.GetCompany returns a new instance for
 * Type.Belriro.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Belriro : ICompany
    {
        #region ICompany Members

        /// <summary>
        /// Has no setter or initializer, so it is always false here.
        /// </summary>
        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#801417");

        public Color LightPrimaryColor { get; } = Color.FromHex("#bb4f52");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#350d0e");

        public string Website { get; } = "https://www.brand12.example/";

        public string AndroidTheme { get; } = "BelriroTheme";

        public string AndroidLogo { get; } = "Belriro2200.png";

        public string iOSLogo { get; } = "Belriro.png";

        public Type CompanyType { get; } = Type.Belriro;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
