/*
 * Loads the signed-in member's reservations once, when the view model is built, and turns each one
 * into a display row; tapping a row shows that reservation in a popup. The request sends the first
 * part of the language code and the stored token. A failed or null reply shows an alert and leaves
 * the list empty. MyReservationsBinding keeps the raw ReservationInfo beside the formatted strings
 * so the popup can use it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Notify;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.Views;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    /// <summary>
    /// The member's reservations (GET_RESERVATION_V2 with the login token); a tapped row opens its
    /// details in ViewReservationPage.
    /// </summary>
    public class MyReservationsPageViewModel : Base
    {
        private bool _isRefresh;
        private string _bookingFound;

        public MyReservationsPageViewModel()
        {
            ItemSelectedCommand = new Command(OnItemSelected);
            // BindData is async void, so the load runs after the constructor returns and the page
            // cannot await it.
            BindData();
        }

        public IList<MyReservationsBinding> List { get; } = new ObservableCollection<MyReservationsBinding>();
        public bool IsRefresh { get => _isRefresh; set { _isRefresh = value; OnPropertyChanged(nameof(IsRefresh)); } }
        public string BookingFound { get => _bookingFound; set { _bookingFound = value; OnPropertyChanged(nameof(BookingFound)); } }
        public ICommand ItemSelectedCommand { get; set; }

        private async void BindData()
        {
            IsRefresh = true;
            Reservation response = await new ServiceManager().GetReservations(new ReservationsRequest
            {
                Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(),
                Token = Settings.Token
            });
            IsRefresh = false;

            if (response?.ReturnCode != "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                    string.IsNullOrEmpty(response?.Message) ? AppResources.ErrorMessage : response.Message, AppResources.Ok);
                return;
            }

            // A successful reply with no reservation list gives zero rows, and BookingFound still
            // shows (0).
            foreach (ReservationInfo info in response.ReservationInfo ?? new List<ReservationInfo>())
            {
                List.Add(new MyReservationsBinding
                {
                    Info = info,
                    ReservationDate = info.RESERVATIONDATETIME.ToString("dd/MM/yyyy HH:mm"),
                    ReservationNo = info.RESERVATIONNO,
                    VehicleName = info.VEHICLENAME,
                    PickupLocationName = info.VENDORPICKUPLOCATIONNAME,
                    ReturnLocationName = info.VENDORRETURNLOCATIONNAME,
                    TotalPriceWithType = $"{info.TOTALPRICE:F} {info.CURRENCYISOCODE}"
                });
            }
            // BindData runs only once, so the count covers just the rows added above.
            BookingFound = $"{AppResources.MyReservations} ({List.Count})";
        }

        private async void OnItemSelected(object item)
        {
            if (!(item is MyReservationsBinding row))
                return;
            // Any open popups are closed first, so the reservation popup is shown alone.
            await NavigationHelper.PopAllPopupAsync();
            // The row is wrapped as a successful one-item Reservation reply, the shape
            // ViewReservationPage takes, so no second request is made.
            await NavigationHelper.PushPopupAsync(new ViewReservationPage(new Reservation
            {
                ReturnCode = "0",
                ReservationInfo = new List<ReservationInfo> { row.Info }
            }));
        }
    }

    public class MyReservationsBinding
    {
        /// <summary>
        /// The raw service record, passed on to the details popup.
        /// </summary>
        public ReservationInfo Info { get; set; }
        public string ReservationDate { get; set; }
        public string ReservationNo { get; set; }
        public string VehicleName { get; set; }
        public string PickupLocationName { get; set; }
        public string ReturnLocationName { get; set; }
        public string TotalPriceWithType { get; set; }
    }
}
