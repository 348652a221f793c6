using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewReservationPage : PopupPage
    {
        public ViewReservationPage(Models.Reservation reservation)
        {
            InitializeComponent();
            // Each popup gets its own view model; the reservation is passed on without a null
            // check.
            BindingContext = new ViewModels.ViewReservationPageViewModel(reservation);
        }
    }
}
