/*
 * Describes one brand the app can run as, through ICompany: three theme colors, a website, Android
 * theme and logo names, an iOS logo, the Type member that identifies it, and an API key and
 * password. Only Information and HidePaymentMessage can be set after construction; IsVIP has no
 * initializer, so it is always false.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Mirorio : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#6a1b9a");

        public Color LightPrimaryColor { get; } = Color.FromHex("#ab47bc");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#4a148c");

        public string Website { get; } = "https://www.brand10.example/";

        public string AndroidTheme { get; } = "MirorioTheme";

        public string AndroidLogo { get; } = "Mirorio2200.png";

        public string iOSLogo { get; } = "Mirorio.png";

        /// <summary>
        /// Ties this class to its own Type member; each brand class sets a different one.
        /// </summary>
        public Type CompanyType { get; } = Type.Mirorio;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
