/*
 * Backs the car search results page. The constructor wires the commands and starts BringData,
 * which fetches the vehicle list through ServiceManager, maps each VehicleInfo to a CarListBinding
 * and pages the results into List. _cars holds the full result, _filteredCars the current filter's
 * subset, and List the rows shown so far, so paging uses List.Count as its offset. Filter choices
 * are built from the cars on demand. The static BindAgain command refetches the list in the last
 * chosen currency and passes the booked car to the open extras page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Notify;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.ViewModels.Popup;
using garleTix.Views;
using garleTix.Views.Popup;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    /// <summary>
    /// The search result: asks GET_VEHICLES_V2 once, then shows the cars five at a time (BringData
    /// adds the next five); the filter popup narrows them by transmission, fuel and category.
    /// </summary>
    public class CarListPageViewModel : Base
    {
        /// <summary>
        /// Rows added per BringData call: with 12 filtered cars, successive calls add 5, then 5,
        /// then 2, and after that none.
        /// </summary>
        private const int PageSize = 5;
        /// <summary>
        /// The three text fields the filter popup offers choices for. OnFilter walks them in this
        /// order, so choice ids go to transmissions first, then fuels, then categories.
        /// </summary>
        private static readonly Func<CarListBinding, string>[] FilterFields = { c => c.TransmissionType, c => c.FuelType, c => c.VehicleCategory };

        /// <summary>
        /// Static so other view models can reach it; each new instance replaces it, so it points at
        /// the most recently built list.
        /// </summary>
        public static ICommand BindAgain;

        private readonly ServiceManager _manager = new ServiceManager();
        private readonly VehicleRequest _vehicleRequest;
        /// <summary>
        /// Maps each choice shown in the popup to the field it tests. It stays empty until the
        /// first OnFilter after a fetch and is cleared on every fetch, so choices from an old
        /// result are never reused.
        /// </summary>
        private readonly Dictionary<FilterBinding, Func<CarListBinding, string>> _filterFields = new Dictionary<FilterBinding, Func<CarListBinding, string>>();
        /// <summary>
        /// A null value means there is no successful fetch yet, or a refetch is due; BringData
        /// fetches only then.
        /// </summary>
        private List<CarListBinding> _cars;
        private List<CarListBinding> _filteredCars;
        private CarListBinding _selectedCar;
        private bool _isRefresh;

        public CarListPageViewModel(VehicleRequest vehicleRequest)
        {
            _vehicleRequest = vehicleRequest;
            FilterCommand = new Command(OnFilter);
            ItemSelectedCommand = new Command(OnItemSelected);
            ImageTappedCommand = new Command(OnImageTapped);
            BindAgain = new Command(OnBindAgain);
            // Not awaited, so the constructor returns while the fetch runs with IsRefresh true.
            BringData();
        }

        public IList<CarListBinding> List { get; } = new ObservableCollection<CarListBinding>();
        public bool IsRefresh { get => _isRefresh; set { _isRefresh = value; OnPropertyChanged(nameof(IsRefresh)); } }
        public ICommand FilterCommand { get; set; }
        public ICommand ItemSelectedCommand { get; set; }
        public ICommand ImageTappedCommand { get; set; }

        /// <summary>
        /// Fetches on the first call; each call after that appends the next PageSize rows of
        /// _filteredCars after those already in List.
        /// </summary>
        public async Task BringData()
        {
            if (_cars == null)
            {
                // A fetch is already in flight, so return without adding rows instead of sending a
                // second request.
                if (IsRefresh)
                    return;
                IsRefresh = true;
                Vehicle response = await _manager.GetVehicles(_vehicleRequest);
                IsRefresh = false;
                // A null response also lands here, because null?.ReturnCode is null and not "0".
                // _cars stays null, so a later call retries.
                if (response?.ReturnCode != "0")
                {
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                        string.IsNullOrEmpty(response?.Message) ? AppResources.ErrorMessage : response.Message, AppResources.Ok);
                    return;
                }
                // A missing vehicle list counts as zero cars, not as an error.
                _cars = (response.Vehicles ?? new List<VehicleInfo>()).Select(ToBinding).ToList();
                _filteredCars = _cars;
                _filterFields.Clear();
            }

            // With 7 filtered cars and 5 already shown, Skip(5).Take(5) adds the last 2; clearing
            // List makes the next call start again at the first car.
            foreach (CarListBinding car in _filteredCars.Skip(List.Count).Take(PageSize).ToList())
                List.Add(car);
        }

        /// <summary>
        /// Copies the service fields one for one and derives the display flags. For example,
        /// DAILYPRICEBASE 50 with DAILYPRICE 40 sets IsStrikeThroughDailyPrice, a null image list
        /// gives a null VehicleImage, and a null or empty RENTALCONDITIONS makes
        /// ShowIncludingServices false.
        /// </summary>
        private static CarListBinding ToBinding(VehicleInfo v)
        {
            return new CarListBinding
            {
                VendorId = v.VENDORID,
                VehicleId = v.VEHICLEID,
                PickupLocationId = v.PICKUPLOCATIONID,
                ReturnLocationId = v.RETURNLOCATIONID,
                VendorPickupLocationId = v.VENDORPICKUPLOCATIONID,
                VendorPickupLocationTypeId = v.VENDORPICKUPLOCATIONTYPEID,
                VendorReturnLocationId = v.VENDORRETURNLOCATIONID,
                VendorReturnLocationTypeId = v.VENDORRETURNLOCATIONTYPEID,
                VehicleTypeId = v.VEHICLETYPEID,
                TransmissionTypeId = v.TRANSMISSIONTYPEID,
                VehicleCategoryId = v.VEHICLECATEGORYID,
                PassengerQuantityId = v.PASSENGERQUANTITYID,
                FuelTypeId = v.FUELTYPEID,
                BaggageQuantityId = v.BAGGAGEQUANTITYID,
                IsAvailable = v.ISAVAILABLE,
                AdvancedPaymentType = v.ADVANCEPAYMENTTYPE,
                CrediCardPaymentType = v.CREDITCARDPAYMENTTYPE,
                DeliveryPaymentActive = v.DELIVERYPAYMENTACTIVE,
                VehicleName = v.VEHICLENAME,
                VehicleImages = v.VEHICLEIMAGES,
                VehicleImage = v.VEHICLEIMAGES?.FirstOrDefault()?.VEHICLEIMAGE,
                RentalDurationDays = v.RENTALDURATION,
                MinumumRentalDurationDays = v.MINIMUMRENTALDURATIONDAYS,
                TransmissionType = v.TRANSMISSIONTYPE,
                FuelType = v.FUELTYPE,
                VehicleCategory = v.VEHICLECATEGORY,
                BaggageQuantity = v.BAGGAGEQUANTITY,
                PassengerQuantity = v.PASSENGERQUANTITY,
                RentalConditions = v.RENTALCONDITIONS,
                ShowIncludingServices = v.RENTALCONDITIONS?.Count > 0,
                DailyPriceBase = v.DAILYPRICEBASE,
                TotalPriceBase = v.TOTALPRICEBASE,
                DailyPrice = v.DAILYPRICE,
                TotalPrice = v.TOTALPRICE,
                TotalPricePayNow = v.TOTALPRICEPAYNOW,
                OneWayFee = v.ONEWAYFEE,
                OneWayFeeVisible = v.ONEWAYFEE != 0,
                IsStrikeThroughDailyPrice = v.DAILYPRICEBASE > v.DAILYPRICE,
                IsStrikeThroughTotalPrice = v.TOTALPRICEBASE > v.TOTALPRICE,
                HasPayNow = v.CREDITCARDPAYMENTTYPE > 0,
                IsTotalPriceAndPayNowEquals = v.TOTALPRICE == v.TOTALPRICEPAYNOW
            };
        }

        /// <summary>
        /// Does nothing before the first successful fetch. Choices are built once per result: each
        /// distinct non-empty value of each field becomes a FilterBinding whose Id is its position,
        /// so Manual, Automatic and Diesel get ids 0, 1 and 2.
        /// </summary>
        private async void OnFilter()
        {
            if (_cars == null)
                return;
            if (_filterFields.Count == 0)
            {
                foreach (Func<CarListBinding, string> field in FilterFields)
                    foreach (string text in _cars.Select(field).Where(t => !string.IsNullOrEmpty(t)).Distinct())
                        _filterFields.Add(new FilterBinding { Id = _filterFields.Count, Text = text }, field);
            }
            // The popup receives the key objects themselves, and ApplyFilters, run through the
            // command passed in, reads their IsChecked.
            await NavigationHelper.PushPopupAsync(new CarListFilterPage(new Command(ApplyFilters), _filterFields.Keys.ToList()));
        }

        /// <summary>A car stays when, in each field with a ticked choice, it matches one of the ticked choices.</summary>
        private void ApplyFilters()
        {
            // Grouping by the field delegate gives one group per field. With Automatic, Diesel and
            // Petrol ticked, automatic cars running on either fuel stay; with nothing ticked, All
            // over no groups is true and every car stays.
            var ticked = _filterFields.Where(f => f.Key.IsChecked).GroupBy(f => f.Value).ToList();
            _filteredCars = _cars.Where(car => ticked.All(field => field.Any(f => field.Key(car) == f.Key.Text))).ToList();
            // Clearing List makes BringData restart paging at the first filtered car; its task is
            // not awaited.
            List.Clear();
            BringData();
        }

        private async void OnBindAgain()
        {
            // The refetch is priced in the currency last chosen in Settings.
            _vehicleRequest.Currency = Settings.LastSelectedCurrency;
            // Nulling _cars makes BringData fetch again, and that fetch also resets _filteredCars
            // and the filter choices, so any filter is dropped.
            _cars = null;
            List.Clear();
            await BringData();
            // The extras page of the car being booked is rebound with that car's new prices.
            CarListBinding car = _cars?.FirstOrDefault(c => c.VehicleId == _selectedCar?.VehicleId && c.VendorId == _selectedCar.VendorId);
            // If there is no match, because the refetch failed or the car is no longer offered,
            // the extras page is left as it was.
            if (car != null)
                ExtrasPageViewModel.BindAgain?.Execute(car);
        }

        private async void OnItemSelected(object item)
        {
            // Remembers the tapped car so OnBindAgain can find it in a refetched list by VehicleId
            // and VendorId.
            if (item is CarListBinding car)
                await NavigationHelper.PushAsync(new ExtrasPage(_selectedCar = car, _vehicleRequest));
        }

        private async void OnImageTapped(object item)
        {
            // Rows whose CarListBinding reports no image ignore the tap.
            if (!(item is CarListBinding car) || !car.HasAnyImage)
                return;
            // An absolute URL is opened as a Uri; any other text is passed to ViewMediaPage
            // unchanged.
            await NavigationHelper.PushPopupAsync(Uri.TryCreate(car.VehicleImage, UriKind.Absolute, out Uri uri)
                ? new ViewMediaPage(uri)
                : new ViewMediaPage(car.VehicleImage));
        }
    }
}
