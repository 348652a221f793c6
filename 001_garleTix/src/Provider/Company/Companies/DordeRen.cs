/*
 * Fixed branding, API credentials and company type for one company; CompanyFactory.GetCompany
 * returns a new instance for Type.DordeRen, and Information stays null until a caller assigns it.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class DordeRen : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#f79221");

        public Color LightPrimaryColor { get; } = Color.FromHex("#fdbc15");

        /// <summary>
        /// Primary and light colors match Misabex; only this dark shade differs between the two.
        /// </summary>
        public Color DarkPrimaryColor { get; } = Color.FromHex("#fcb449");

        public string Website { get; } = "https://www.brand15.example/";

        public string AndroidTheme { get; } = "DordeRenTheme";

        public string AndroidLogo { get; } = "DordeRen2200.png";

        public string iOSLogo { get; } = "DordeRen.png";

        public Type CompanyType { get; } = Type.DordeRen;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        public bool HidePaymentMessage { get; set; } = true;

        #endregion
    }
}
