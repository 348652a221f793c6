/*
 * Fixed branding and API settings for Type.Lanrenia, returned as a new instance by
 * CompanyFactory.GetCompany; values set on Information or HidePaymentMessage belong to that
 * instance only.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class Lanrenia : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public bool HidePaymentMessage { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#f17e01");

        public Color LightPrimaryColor { get; } = Color.FromHex("#f3942d");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#804301");

        public string Website { get; } = "https://www.brand08.example/";

        public string AndroidTheme { get; } = "LanreniaTheme";

        /// <summary>
        /// Android and iOS use different logo files, following the Name2200.png and Name.png
        /// pattern most companies here share.
        /// </summary>
        public string AndroidLogo { get; } = "Lanrenia2200.png";

        public string iOSLogo { get; } = "Lanrenia.png";

        public Type CompanyType { get; } = Type.Lanrenia;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        #endregion
    }
}
