/*
 * Fixed branding and API credentials for one company, returned by CompanyFactory.GetCompany as a
 * new instance for Type.Easy; IsVIP and HidePaymentMessage both start false.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Easy : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        /// <summary>
        /// Starts false but has a setter, so code holding this instance can change it after
        /// creation.
        /// </summary>
        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#e91c23");

        public Color LightPrimaryColor { get; } = Color.FromHex("#ff7d81");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#b50006");

        public string Website { get; } = "https://www.brand09.example/";

        public string AndroidTheme { get; } = "EasyTheme";

        public string AndroidLogo { get; } = "Easy2200.png";

        public string iOSLogo { get; } = "Easy.png";

        public Type CompanyType { get; } = Type.Easy;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
