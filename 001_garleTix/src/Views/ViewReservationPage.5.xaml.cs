using AiForms.Layouts;
using garleTix.Converter;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    public partial class ViewReservationPage : PopupPage
    {
    }
}
