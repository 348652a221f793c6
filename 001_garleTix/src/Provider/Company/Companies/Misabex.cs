/*
 * Fixed colors, website, theme and logo names and API credentials for Type.Misabex, created by
 * CompanyFactory.GetCompany; Information and HidePaymentMessage remain settable.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Misabex : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        /// <summary>
        /// The primary and light colors are the same as DordeRen's; only DarkPrimaryColor tells the
        /// two apart.
        /// </summary>
        public Color PrimaryColor { get; } = Color.FromHex("#f79221");

        public Color LightPrimaryColor { get; } = Color.FromHex("#fdbc15");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#ec8d22");

        public string Website { get; } = "https://www.brand03.example/";

        public string AndroidTheme { get; } = "MisabexTheme";

        public string AndroidLogo { get; } = "Misabex2200.png";

        public string iOSLogo { get; } = "Misabex.png";

        public Type CompanyType { get; } = Type.Misabex;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        /// <summary>
        /// Preset to true for each new instance.
        /// </summary>
        public bool HidePaymentMessage { get; set; } = true;

        #endregion
    }
}
