/*
 * Sealed settings for Type.Pelmenex, created by CompanyFactory.GetCompany, holding read-only
 * colors, website, theme and logo names and API credentials plus settable Information and
 * HidePaymentMessage.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public sealed class Pelmenex : ICompany
    {
        #region ICompany Members

        public Models.CompanyInfo Information { get; set; }

        /// <summary>
        /// Starts false; no value is preset here.
        /// </summary>
        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#e30a17");

        public Color LightPrimaryColor { get; } = Color.FromHex("#e83a45");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#b50812");

        /// <summary>
        /// Set to true, unlike the neighbouring company classes, which leave IsVIP false.
        /// </summary>
        public bool IsVIP { get; } = true;

        public string Website { get; } = "https://www.brand02.example/";

        public string AndroidTheme { get; } = "PelmenexTheme";

        public string AndroidLogo { get; } = "Pelmenex2200.png";

        public string iOSLogo { get; } = "Pelmenex.png";

        public Type CompanyType { get; } = Type.Pelmenex;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
