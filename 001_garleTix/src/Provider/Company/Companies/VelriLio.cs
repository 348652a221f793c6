/*
 * Branding and API settings for Type.VelriLio, created by CompanyFactory.GetCompany: three theme
 * colors, website, Android theme and logo, iOS logo and credentials are fixed, while Information
 * and HidePaymentMessage can be set.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class VelriLio : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        /// <summary>
        /// Starts false, as in the companies that do not preset it.
        /// </summary>
        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#fea500");

        public Color LightPrimaryColor { get; } = Color.FromHex("#fec04c");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#e49400");

        public string Website { get; } = "https://www.brand04.example/";

        public string AndroidTheme { get; } = "VelriLioTheme";

        public string AndroidLogo { get; } = "VelriLio2200.png";

        public string iOSLogo { get; } = "VelriLio.png";

        public Type CompanyType { get; } = Type.VelriLio;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
