/*
 * Looks up a reservation by number and opens it in a popup. The completed command stores the
 * trimmed entry text, and the search command reads it, queries the service with the current
 * language, then either shows a not-found alert or replaces all open popups with the reservation
 * view.
 */
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Notify;
using garleTix.Provider;
using garleTix.Resx;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class SearchReservationPageViewModel : Base
    {
        private string _reservationNo;

        public SearchReservationPageViewModel()
        {
            SearchCommand = new Command(OnSearch);

            ReservationNoCompletedCommand = new Command(OnReservationCompleted);
        }

        public ICommand SearchCommand { get; set; }
        public ICommand ReservationNoCompletedCommand { get; set; }

        private async void OnSearch()
        {
            // An empty number does nothing at all: no loading overlay and no alert.
            if (!string.IsNullOrEmpty(_reservationNo))
            {
                await NavigationHelper.ShowLoading(750);

                var manager = new ServiceManager();

                var data = await manager.GetReservation(new ReservationRequest { Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(), ReservationNo = _reservationNo });

                // Any code other than "0" shows the fixed not-found message rather than the
                // service's own text.
                if (data.ReturnCode != "0")
                {
                    await Application.Current.MainPage.DisplayAlert(AppResources.NotFound, AppResources.NotFoundReservationMessage, AppResources.Ok);
                    await NavigationHelper.HideLoading();

                    return;
                }

                await NavigationHelper.PopAllPopupAsync();
                await NavigationHelper.PushPopupAsync(new Views.ViewReservationPage(data));
            }
        }

        private void OnReservationCompleted(object e)
        {
            // Trim makes " 123 " search as "123", and whitespace-only input becomes empty, which
            // OnSearch ignores.
            _reservationNo = e.NullSafeToString().Trim();
        }
    }
}
