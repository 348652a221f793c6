using garleTix.Resx;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using garleTix.ViewModels;
using garleTix.Models;
using Xamarin.Forms;

namespace garleTix.Views
{
    public partial class ViewReservationPage : PopupPage
    {
        public ViewReservationPage(Reservation reservation)
        {
            InitializeComponent();

            // The view model fills every section from the reservation while it is being
            // constructed.
            BindingContext = new ViewReservationPageViewModel(reservation);
        }
    }
}
