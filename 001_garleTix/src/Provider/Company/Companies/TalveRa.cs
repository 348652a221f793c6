/*
 * Describes one brand the app can run as, through ICompany: three theme colors, a website, Android
 * theme and logo names, an iOS logo, the Type member that identifies it, and an API key and
 * password. Only Information and HidePaymentMessage can be set after construction; IsVIP has no
 * initializer, so it is always false.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class TalveRa : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#1f6f8b");

        public Color LightPrimaryColor { get; } = Color.FromHex("#5fa8c4");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#124457");

        public string Website { get; } = "https://www.brand06.example/";

        public string AndroidTheme { get; } = "TalveRaTheme";

        public string AndroidLogo { get; } = "TalveRa2200.png";

        public string iOSLogo { get; } = "TalveRa.png";

        /// <summary>
        /// Ties this class to its own Type member; each brand class sets a different one.
        /// </summary>
        public Type CompanyType { get; } = Type.TalveRa;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
