/*
 * Company settings for Type.EvmeTec, created fresh by CompanyFactory.GetCompany: theme colors,
 * website, platform theme and logo file names and API credentials are read-only, while Information
 * and HidePaymentMessage can be assigned.
 */
using Xamarin.Forms;

namespace garleTix.Provider.Company.Companies
{
    public class EvmeTec : ICompany
    {
        #region ICompany Members

        public bool IsVIP { get; }

        public Models.CompanyInfo Information { get; set; }

        public Color PrimaryColor { get; } = Color.FromHex("#47598f");

        public Color LightPrimaryColor { get; } = Color.FromHex("#a0a6d4");

        public Color DarkPrimaryColor { get; } = Color.FromHex("#20305f");

        public string Website { get; } = "https://www.brand13.example/";

        public string AndroidTheme { get; } = "EvmeTecTheme";

        public string AndroidLogo { get; } = "EvmeTec2200.png";

        public string iOSLogo { get; } = "EvmeTec.png";

        public Type CompanyType { get; } = Type.EvmeTec;

        public string ApiKey { get; } = "<API_KEY>";

        public string ApiPassword { get; } = "<API_PASSWORD>";

        /// <summary>
        /// Preset to true; each new instance starts with this value.
        /// </summary>
        public bool HidePaymentMessage { get; set; } = true;

        #endregion
    }
}
