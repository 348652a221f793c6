/*
 * View model for a page where the user picks optional extras and insurances for a chosen car
 * before going on to payment. On construction it fills the included-services list from the car
 * binding and loads extras from the vehicle-extras service, sorting each one into extras or
 * insurances by its type. Each tap on an item toggles it and adds or subtracts its price from a
 * running total. The next step passes only the checked items and their summed price forward.
 * ExtrasBinding holds the per-item state the page binds to.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.Notify;
using garleTix.Views;
using Settings = garleTix.Helpers.Settings;

namespace garleTix.ViewModels
{
    public class ExtrasPageViewModel : Base
    {
        /// <summary>
        /// Static and reassigned by every constructor, so it always targets the most recently
        /// created instance. An optional CarListBinding argument replaces the current car before
        /// the data is rebound on the main thread.
        /// </summary>
        public static System.Windows.Input.ICommand BindAgain;

        private IList<RentalCondition> _includingServicesList;
        public IList<RentalCondition> IncludingServicesList
        {
            // The collection is created on first read. The bind methods clear and refill this same
            // instance, while the setter swaps in a new list and raises a change.
            get { return _includingServicesList ?? (_includingServicesList = new ObservableCollection<RentalCondition>()); }
            set { _includingServicesList = value; OnPropertyChanged("IncludingServicesList"); }
        }

        private IList<ExtrasBinding> _extrasList;
        public IList<ExtrasBinding> ExtrasList
        {
            get { return _extrasList ?? (_extrasList = new ObservableCollection<ExtrasBinding>()); }
            set { _extrasList = value; OnPropertyChanged("ExtrasList"); }
        }

        private IList<ExtrasBinding> _insurancesList;
        public IList<ExtrasBinding> InsurancesList
        {
            get { return _insurancesList ?? (_insurancesList = new ObservableCollection<ExtrasBinding>()); }
            set { _insurancesList = value; OnPropertyChanged("InsurancesList"); }
        }

        /// <summary>
        /// Starts at the car's price in BindData and then works as a running sum that
        /// OnExtraSelected adjusts on each toggle.
        /// </summary>
        private double _totalPrice;

        public double TotalPrice
        {
            get => _totalPrice;
            set
            {
                _totalPrice = value;
                OnPropertyChanged("TotalPrice");
            }
        }

        public string ExtrasTitle => AppResources.Extras + " (" + AppResources.Optional + ")";

        public string InsurancesTitle => AppResources.Insurances + " (" + AppResources.Optional + ")";

        private CarListBinding _carBinding;
        private readonly VehicleRequest _vehicleRequest;
        private int _rentalDuration;
        /// <summary>
        /// Holds only the selected items' share of the price. BindData resets it, and OnNext passes
        /// it to the next page.
        /// </summary>
        private double extraTotalPrice = 0;

        public ExtrasPageViewModel(CarListBinding carBinding, VehicleRequest vehicleRequest)
        {
            _carBinding = carBinding;

            _vehicleRequest = vehicleRequest;

            BindAgain = new Command(o =>
            {
                if (o is CarListBinding newBinding)
                    _carBinding = newBinding;

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await BindData();
                });
            });

            // This call is not awaited, so the constructor carries on and creates the commands
            // once BindData reaches its first pending await.
            BindData();

            ExtraSelectedCommand = new Command(OnExtraSelected);
            NextCommand = new Command(OnNext);
        }

        private async Task BindData()
        {
            // A positive CrediCardPaymentType selects the pay-now price. For example, type 1 with
            // a pay-now price of 90 and a total of 100 starts the total at 90.
            TotalPrice = _carBinding.CrediCardPaymentType > 0 ? _carBinding.TotalPricePayNow : _carBinding.TotalPrice;
            // Rebinding rebuilds every item unchecked, so the selection sum goes back to zero
            // along with TotalPrice.
            extraTotalPrice = 0;

            await NavigationHelper.ShowLoading(750);

            await BindIncludingServices();
            await BindExtrasList();

            await NavigationHelper.HideLoading();
        }

        private async Task BindIncludingServices()
        {
            // Contains no await and completes synchronously. A null RentalConditions leaves the
            // list empty.
            IncludingServicesList.Clear();

            _carBinding.RentalConditions?.ForEach(condition =>
            {
                IncludingServicesList.Add(condition);
            });
        }

        private async Task BindExtrasList()
        {
            ExtrasList.Clear();
            InsurancesList.Clear();

            var manager = new ServiceManager();
            // Only the part of the language code before the first hyphen is sent, so "en-US"
            // becomes "en".
            var extraRequest = new ExtraRequest
            {
                Language = Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault(),
                Currency = Settings.LastSelectedCurrency,
                PickupLocationId = _carBinding.PickupLocationId,
                ReturnLocationId = _carBinding.ReturnLocationId,
                PickupDate = _vehicleRequest.PickupDate,
                ReturnDate = _vehicleRequest.ReturnDate,
                PickupTime = _vehicleRequest.PickupTime,
                ReturnTime = _vehicleRequest.ReturnTime,
                VehicleId = _carBinding.VehicleId,
                VendorId = _carBinding.VendorId
            };

            // The session token is attached only for a logged-in user.
            if (Settings.IsLogin)
                extraRequest.Token = Settings.Token;

            var response = await manager.GetVehicleExtras(extraRequest);

            // Any return code other than "0" shows the message and leaves the page, so the extras
            // lists stay empty.
            if (response.ReturnCode != "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, response.Message, AppResources.Ok);
                await NavigationHelper.PopAsync();

                return;
            }

            // The duration is read from the first vehicle in the response and is the multiplier
            // for per-day extras in OnExtraSelected.
            _rentalDuration = response.Vehicles[0].RENTALDURATION;

            // When Extras is null, the comparison with a null count is false and the loop does not
            // run. Id records each item's position in the response.
            for (var i = 0; i < response.Extras?.Count; i++)
            {
                var info = response.Extras[i];
                var extra = new ExtrasBinding
                {
                    Id = i,
                    ExtraId = info.EXTRAID,
                    ExtraName = info.EXTRANAME,
                    ExtraDescription = info.EXTRADESCRIPTION,
                    ExtraType = info.EXTRATYPE,
                    ExtraPerDay = info.EXTRAPERDAY,
                    ExtraQuantityIncreasable = info.EXTRAQUANTITYINCREASABLE,
                    Price = info.PRICE,
                    IncreasableCount = 1,
                    IncreasableCountVisible = false
                };

                // Type "1" goes to insurances, and every other type goes to extras.
                if (info.EXTRATYPE == "1")
                {
                    extra.Service = Service.Insurance;
                    InsurancesList.Add(extra);
                }
                else
                {
                    extra.Service = Service.Extra;
                    ExtrasList.Add(extra);
                }
            }
        }

        /// <summary>
        /// Offers quantities 1 to 3. Cancelling or dismissing the sheet returns the given default
        /// unchanged.
        /// </summary>
        private async Task<int> ShowIncreasableOptions(int defaultIncreasableCount)
        {
            var items = new List<string>();

            for (int i = 1; i <= 3; i++)
            {
                items.Add(i.ToString());
            }

            var result = await Application.Current.MainPage.DisplayActionSheet(
                AppResources.IncreaseExtraMessage,
                AppResources.Cancel,
                null,
                items.ToArray());

            if (result == AppResources.Cancel || result == null)
                return defaultIncreasableCount;

            return Convert.ToInt32(result);
        }

        public System.Windows.Input.ICommand ExtraSelectedCommand { get; set; }
        public System.Windows.Input.ICommand NextCommand { get; set; }

        /// <summary>
        /// The price change is worked out before IsChecked flips, so a checked item subtracts and
        /// an unchecked item adds. The quantity prompt appears only when an item is being selected,
        /// so removal subtracts with the same count that was added.
        /// </summary>
        private async void OnExtraSelected(object e)
        {
            if (!(e is ExtrasBinding extra))
                return;

            // The flag is a string and is compared case-insensitively against "true".
            if (extra.ExtraQuantityIncreasable?.ToLower() == "true" && !extra.IsChecked)
                extra.IncreasableCount = await ShowIncreasableOptions(extra.IncreasableCount <= 1 ? 1 : extra.IncreasableCount);

            double price = 0;

            // ExtraPerDay 0 means one charge per rental. Otherwise the price is multiplied by the
            // rental duration: price 10, duration 3 and count 2 add 60 on selection and subtract
            // 60 on removal.
            if (extra.ExtraPerDay == 0)
            {
                price = extra.IsChecked ? extra.Price * -1 * extra.IncreasableCount : extra.Price * extra.IncreasableCount; 
            }
            else
            {
                price = extra.IsChecked ? extra.Price * _rentalDuration * -1 * extra.IncreasableCount : (extra.Price * _rentalDuration) * extra.IncreasableCount;
            }

            TotalPrice += price;
            extraTotalPrice += price;

            extra.IsChecked = !extra.IsChecked;

            // The quantity badge appears only for a selected item whose count differs from 1.
            if(extra.IncreasableCount != 1 && extra.IsChecked)
            {
                extra.IncreasableCountVisible = true;
            }
            else
            {
                extra.IncreasableCountVisible = false;
            }
        }

        /// <summary>
        /// Sends the car, the request, the included services, only the checked extras and
        /// insurances, and their price sum to the personal-information-and-payment page.
        /// </summary>
        private async void OnNext()
        {
            await NavigationHelper.ShowLoading(750);

            await NavigationHelper.PushAsync(new PersonalInformationAndPaymentPage(_carBinding, _vehicleRequest,
                _includingServicesList, ExtrasList.Where(e => e.IsChecked).ToList(),
                InsurancesList.Where(e => e.IsChecked).ToList(), extraTotalPrice));

            await NavigationHelper.HideLoading();
        }
    }

    /// <summary>
    /// Bindable state for one extra or insurance row. IsChecked, IncreasableCount and
    /// IncreasableCountVisible raise change notifications as OnExtraSelected updates them.
    /// </summary>
    public class ExtrasBinding : Base
    {
        public int Id { get; set; }
        public int ExtraId { get; set; }
        public string ExtraName { get; set; }
        public string ExtraDescription { get; set; }
        public string ExtraType { get; set; }
        /// <summary>
        /// Zero marks a once-per-rental charge, and any other value marks a per-day charge.
        /// </summary>
        public int ExtraPerDay { get; set; }

        public string ExtraQuantityIncreasable { get; set; }
        public double Price { get; set; }
        public Service Service { get; set; }

        /// <summary>
        /// The text is derived from ExtraPerDay. The setter stores nothing and only raises a change
        /// notification for a non-null value.
        /// </summary>
        public string ExtraPerDayStatus
        {
            get => ExtraPerDay == 0
                ? AppResources.PerRental.ToLower()
                : AppResources.PerDay.ToLower();

            set
            {
                if (value == null) return;
                OnPropertyChanged("ExtraPerDayStatus");
            }
        }

        private bool _isChecked;
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        private int _increasableCount;
        public int IncreasableCount
		{
            get => _increasableCount;
            set
			{
                _increasableCount = value;
                OnPropertyChanged("IncreasableCount");
			}
		}

        private bool _increasableCountVisible;
        public bool IncreasableCountVisible
		{
            get => _increasableCountVisible;
            set
			{
                _increasableCountVisible = value;
                OnPropertyChanged("IncreasableCountVisible");
			}
		}

        /// <summary>
        /// Price times quantity, without the rental duration that OnExtraSelected applies to
        /// per-day items.
        /// </summary>
        public double TotalPrice => Price * IncreasableCount;
    }
}
