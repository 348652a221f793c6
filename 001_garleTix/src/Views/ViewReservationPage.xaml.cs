/*
 * Shows a reservation in a popup through a view model built from it; background taps, wired only
 * by the parameterless constructor, go to the binding context's cancel command.
 */
using garleTix.Converter;
using garleTix.Resx;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using garleTix.ViewModels;
using garleTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewReservationPage : PopupPage
    {
        public ViewReservationPage()
        {
            InitializeComponent();
            BackgroundClickedCommand = new Command(OnCloseButtonTapped);
        }

        public ViewReservationPage(Reservation reservation)
        {
            InitializeComponent();

            BindingContext = new ViewReservationPageViewModel(reservation);
        }

        /// <summary>
        /// Returns this same popup instance through the private alias below.
        /// </summary>
        public PopupPage UnHideablePopupPage { get => ViewReservationContentPage; }

        private PopupPage ViewReservationContentPage => this;

        /// <summary>
        /// A tap does nothing unless the binding context is this view model and it has a cancel
        /// command.
        /// </summary>
        private void OnCloseButtonTapped() => (BindingContext as ViewModels.ViewReservationPageViewModel)?.CancelCommand?.Execute(null);
    }
}
