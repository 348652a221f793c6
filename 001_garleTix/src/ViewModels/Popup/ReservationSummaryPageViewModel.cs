/*
 * Fills a reservation summary popup. The constructor stores the chosen car, the search request and
 * two callbacks, then starts BindData without awaiting it. BindData joins the selected extras into
 * an id-count string and asks ServiceManager.GetSummaryV2 for the rental duration. Only after that
 * reply does it set the location, date, price and list properties the page binds to, so until then
 * they keep their defaults. TotalPrice comes straight from the constructor argument and is not
 * recomputed, and the change and okay commands do nothing but invoke the caller's callbacks.
 */
using System;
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
using Xamarin.Forms;

namespace garleTix.ViewModels.Popup
{
    public class ReservationSummaryPageViewModel : Base
    {
        private string _pickupLocation;
        private string _returnLocation;
        private string _pickupDateAndTime;
        private string _returnDateAndTime;
        private string _vehicleClass;
        private string _dailyPrice;
        private double _totalPrice;
        private double _totalPriceMultiplcationWithDaily;
        private double _oneWayFee;
        private int _rentalDay;
        private IList<RentalCondition> _includingServicesList;
        private IList<ExtrasBinding> _extrasList;
        private IList<ExtrasBinding> _insurancesList;
        private bool _hasExtra;
        private bool _hasInsurances;
        private readonly Action _changeAction;
        private readonly Action _okayAction;
        private readonly CarListBinding _carBinding;
        private readonly VehicleRequest _vehicleRequest;

        public string PickupLocation { get => _pickupLocation; set { _pickupLocation = value; OnPropertyChanged(nameof(PickupLocation)); } }
        public string ReturnLocation { get => _returnLocation; set { _returnLocation = value; OnPropertyChanged(nameof(ReturnLocation)); } }
        public string PickupDateAndTime { get => _pickupDateAndTime; set { _pickupDateAndTime = value; OnPropertyChanged(nameof(PickupDateAndTime)); } }
        public string ReturnDateAndTime { get => _returnDateAndTime; set { _returnDateAndTime = value; OnPropertyChanged(nameof(ReturnDateAndTime)); } }
        public string VehicleClass { get => _vehicleClass; set { _vehicleClass = value; OnPropertyChanged(nameof(VehicleClass)); } }
        public string DailyPrice { get => _dailyPrice; set { _dailyPrice = value; OnPropertyChanged(nameof(DailyPrice)); } }
        public double TotalPrice { get => _totalPrice; set { _totalPrice = value; OnPropertyChanged(nameof(TotalPrice)); } }
        public double TotalPriceMultiplcationWithDaily { get => _totalPriceMultiplcationWithDaily; set { _totalPriceMultiplcationWithDaily = value; OnPropertyChanged(nameof(TotalPriceMultiplcationWithDaily)); } }


        public double OneWayFee { get => _oneWayFee; set { _oneWayFee = value; OnPropertyChanged(nameof(OneWayFee)); } }
        private bool _oneWayFeeVisible;
        public bool OneWayFeeVisible { get => _oneWayFeeVisible; set { _oneWayFeeVisible = value; OnPropertyChanged(nameof(OneWayFeeVisible)); } }
        public int RentalDay { get => _rentalDay; set { _rentalDay = value; OnPropertyChanged(nameof(RentalDay)); } }
        public IList<RentalCondition> IncludingServicesList { get => _includingServicesList ?? (_includingServicesList = new ObservableCollection<RentalCondition>()); set { _includingServicesList = value; OnPropertyChanged(nameof(IncludingServicesList)); } }
        public IList<ExtrasBinding> ExtrasList { get => _extrasList ?? (_extrasList = new ObservableCollection<ExtrasBinding>()); set { _extrasList = value; OnPropertyChanged(nameof(ExtrasList)); } }
        public IList<ExtrasBinding> InsurancesList { get => _insurancesList ?? (_insurancesList = new ObservableCollection<ExtrasBinding>()); set { _insurancesList = value; OnPropertyChanged(nameof(InsurancesList)); } }
        public bool HasExtra { get => _hasExtra; set { _hasExtra = value; OnPropertyChanged(nameof(HasExtra)); } }
        public bool HasInsurances { get => _hasInsurances; set { _hasInsurances = value; OnPropertyChanged(nameof(HasInsurances)); } }

        /// <summary>
        /// BindData is async void and is not awaited, so the constructor returns before the summary
        /// request completes and the commands exist before the data does.
        /// </summary>
        public ReservationSummaryPageViewModel(Action changeAction, Action okayAction, double totalPrice, CarListBinding carBinding, VehicleRequest vehicleRequest, IList<RentalCondition> includingServicesList, IList<ExtrasBinding> extrasList, IList<ExtrasBinding> insurancesList)
        {
            _changeAction = changeAction;
            _okayAction = okayAction;
            _carBinding = carBinding;
            _vehicleRequest = vehicleRequest;
            // Writes the field, not the property, so no PropertyChanged is raised; the page reads
            // the value when it first binds.
            _totalPrice = totalPrice;
            BindData(includingServicesList, extrasList, insurancesList);
            ChangeCommand = new Command(OnChange);
            OkayCommand = new Command(OnOkay);
        }


        async void BindData(IList<RentalCondition> includingServicesList, IList<ExtrasBinding> extrasList, IList<ExtrasBinding> insurancesList)
        {
            var extraIdList = string.Empty;
            // Each extra adds "{ExtraId}-{IncreasableCount}" to the string, after a comma when one
            // came before; for example, extra 5 taken twice and then extra 7 once give "5-2,7-1".
            foreach (var extra in extrasList)
            {
                if (!string.IsNullOrEmpty(extraIdList))
                    extraIdList += ",";
                extraIdList += $"{extra.ExtraId}-{extra.IncreasableCount}";
            }

            // The language sent is the part of the stored ISO code before the first hyphen, so
            // "en-US" sends "en"; with no stored code the null-conditional operators send null.
            // Dates, times, location ids and token come from the search request, while the vehicle
            // and vendor ids come from the chosen car.
            var summary = await new ServiceManager().GetSummaryV2(new SummaryV2Request
            {
                Language = Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault(),
                Currency = Settings.LastSelectedCurrency,
                VehicleId = _carBinding.VehicleId,
                VendorId = _carBinding.VendorId,
                ExtraIdList = extraIdList,
                PickupDate = _vehicleRequest.PickupDate,
                ReturnDate = _vehicleRequest.ReturnDate,
                PickupTime = _vehicleRequest.PickupTime,
                ReturnTime = _vehicleRequest.ReturnTime,
                PickupLocationId = _vehicleRequest.PickupLocation.LOCATIONID,
                ReturnLocationId = _vehicleRequest.ReturnLocation.LOCATIONID,
                Token = _vehicleRequest.Token
            });
            // Only the first vehicle in the reply is read, and its RENTALDURATION is the day count
            // used by both price values below.
            RentalDay = summary.Vehicles[0].RENTALDURATION;
            PickupLocation = _vehicleRequest.PickupLocation.LOCATIONNAME;
            ReturnLocation = _vehicleRequest.ReturnLocation.LOCATIONNAME;
            // Dates are shown as day-month-year with hyphens, followed by " & " and the time as
            // two-digit hours and minutes.
            PickupDateAndTime = $"{_vehicleRequest.PickupDate:dd-MM-yyyy} & {_vehicleRequest.PickupTime:hh\\:mm}";
            ReturnDateAndTime = $"{_vehicleRequest.ReturnDate:dd-MM-yyyy} & {_vehicleRequest.ReturnTime:hh\\:mm}";
            VehicleClass = _carBinding.VehicleName;
            // Interpolation builds the whole text before string.Format receives it. The text holds
            // the daily price with two decimals in the current culture, the currency, the
            // localized day word and the day count, so a price of 45.5 over 3 days reads "45.50
            // <currency>/<day word> x 3".
            DailyPrice = string.Format($"{_carBinding.DailyPrice:F} {Settings.LastSelectedCurrency}/{AppResources.DayOrDays} x {RentalDay}");
            // The same daily price times the day count, for example 45.5 × 3 = 136.5.
            TotalPriceMultiplcationWithDaily = _carBinding.DailyPrice * RentalDay;
            OneWayFee = _carBinding.OneWayFee;
            // The fee row shows when the car has a nonzero one-way fee or the pickup and return
            // location ids differ, so a zero fee still shows for a trip between two locations.
            OneWayFeeVisible = _carBinding.OneWayFee != 0 || _vehicleRequest.PickupLocation.LOCATIONID != _vehicleRequest.ReturnLocation.LOCATIONID;
            // Each list is cleared and refilled in place rather than replaced, so the
            // ObservableCollection raises item events to the bound views; the items added are the
            // caller's own objects.
            IncludingServicesList.Clear();
            foreach (var includeService in includingServicesList)
            {
                IncludingServicesList.Add(includeService);
            }
            ExtrasList.Clear();
            foreach (var extra in extrasList)
            {
                ExtrasList.Add(extra);
            }
            InsurancesList.Clear();
            foreach (var insurance in insurancesList)
            {
                InsurancesList.Add(insurance);
            }
            // These flags let the page hide the extras and insurance sections when their lists are
            // empty.
            HasExtra = ExtrasList.Count != 0;
            HasInsurances = InsurancesList.Count != 0;
        }

        public ICommand ChangeCommand { get; set; }

        public ICommand OkayCommand { get; set; }

        /// <summary>
        /// Forwards to the caller's callback only; this view model does not close the popup itself.
        /// </summary>
        void OnChange()
        {
            _changeAction.Invoke();
        }

        void OnOkay()
        {
            _okayAction.Invoke();
        }
    }
}
