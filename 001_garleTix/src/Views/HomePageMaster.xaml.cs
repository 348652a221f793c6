/*
 * Popup page from Rg.Plugins.Popup whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.ViewModels;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePageMaster : Rg.Plugins.Popup.Pages.PopupPage
    {
        public HomePageMaster()
        {
            // Builds the XAML-declared controls, so any code that uses them must run after this
            // call.
            InitializeComponent();
        }
    }
}
