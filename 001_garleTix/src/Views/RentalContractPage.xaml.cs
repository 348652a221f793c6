/*
 * Shows a popup page whose web view renders the given contract string as HTML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RentalContractPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public RentalContractPage(string contract)
        {
            // Must run first, because it creates ContractWebView from the XAML before its Source
            // is assigned below.
            InitializeComponent();

            ContractWebView.Source = new HtmlWebViewSource
            {
                Html = contract
            };
        }
    }
}
