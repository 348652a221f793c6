using garleTix.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    public partial class ViewReservationPage : PopupPage
    {
    }
}
