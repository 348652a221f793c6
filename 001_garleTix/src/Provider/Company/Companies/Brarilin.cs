/*
 * Supplies the fixed colors, website, theme and logo names, API credentials and company type for
 * one company, with Information and HidePaymentMessage left settable. CompanyFactory.GetCompany
 * creates it for Type.Brarilin.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Brarilin : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#0072b0");

        public Color LightPrimaryColor { get; } = Color.FromHex("#269cdc");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#0c6ea3");

        public string Website { get; } = "https://www.brand16.example/";

        public string AndroidTheme { get; } = "BrarilinTheme";

        public string AndroidLogo { get; } = "Brarilin2200.png";

        public string iOSLogo { get; } = "Brarilin.png";

        public Type CompanyType { get; } = Type.Brarilin;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        /// <summary>
        /// Preset to true, unlike the companies here that leave it false; a caller can still change
        /// it.
        /// </summary>
        public bool HidePaymentMessage { get; set; } = true;

        #endregion
    }
}
