/*
 * Backs the vehicle search page: it keeps pickup and return dates, times, locations and currency,
 * and turns them into a VehicleRequest for the car list. The constructor starts a VIP status
 * refresh without awaiting it, restores dates and times from Settings and fills the currency list,
 * then wires the commands. The date setters keep the return date after the pickup date, and the
 * pickup time setter copies into the return time, so the order of assignments matters. Selections
 * are written back to Settings. The list command rebuilds the stored dates from the current date
 * and time properties before opening the car list.
 */
using garleTix.Models;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using garleTix.Provider;
using System;
using garleTix.Helpers;
using garleTix.Models.Request;
using System.Linq;
using garleTix.Views.Popup;
using garleTix.Resx;
using garleTix.Provider.Company.Companies;

namespace garleTix.ViewModels
{
    public class FindVehiclePageViewModel : Notify.Base
    {
        /// <summary>
        /// Created empty on first read, so bindings and IndexOf calls never see null; assigning a
        /// new list raises the change notice.
        /// </summary>
        public IList<LocationInfo> PickupList
        {
            get { return _pickupList ?? (_pickupList = new ObservableCollection<LocationInfo>()); }
            set
            {
                this._pickupList = value;
                this.OnPropertyChanged("PickupList");
            }
        }

        public IList<string> CurrencyList
        {
            get { return _currencyList ?? (_currencyList = new ObservableCollection<string>()); }
            set
            {
                this._currencyList = value;
                this.OnPropertyChanged("CurrencyList");
            }
        }

        /// <summary>
        /// Setting a pickup date on or after the return date pushes the return date three days past
        /// it: pickup on the 10th with return on the 9th makes return the 13th. That ReturnDate set
        /// then finds return after pickup and stops, so the two setters do not loop.
        /// </summary>
        public DateTime PickupDate
        {
            get { return _pickupDate; }
            set
            {
                this._pickupDate = value;
                this.OnPropertyChanged("PickupDate");

                if (_returnDate.Date <= _pickupDate.Date)
                {
                    ReturnDate = _pickupDate.AddDays(3);
                }
            }
        }

        /// <summary>
        /// A return date on or before the pickup date pulls the pickup date back one day: return on
        /// the 9th with pickup on the 10th makes pickup the 8th. Only the date parts are compared.
        /// </summary>
        public DateTime ReturnDate
        {
            get { return _returnDate; }
            set
            {
                this._returnDate = value;
                this.OnPropertyChanged("ReturnDate");

                if (_returnDate.Date <= _pickupDate.Date)
                {
                    PickupDate = _returnDate.AddDays(-1);
                }
            }
        }

        /// <summary>
        /// The return time is overwritten with every pickup time, so a stored return time must be
        /// assigned after the pickup time.
        /// </summary>
        public TimeSpan PickupTime
        {
            get { return _pickupTime; }
            set
            {
                this._pickupTime = value;

                ReturnTime = value;

                this.OnPropertyChanged("PickupTime");
            }
        }

        public TimeSpan ReturnTime
        {
            get { return _returnTime; }
            set
            {
                this._returnTime = value;
                this.OnPropertyChanged("ReturnTime");
            }
        }

        private IList<LocationInfo> _pickupList;
        private IList<string> _currencyList;

        private DateTime _pickupDate;
        private DateTime _returnDate;

        private TimeSpan _pickupTime;
        private TimeSpan _returnTime;

        /// <summary>
        /// BindVIPStatus runs on without being awaited, so the constructor finishes before the
        /// login reply arrives. BindCurrencies must run before the Pelmenex branch, whose currency
        /// index comes from CurrencyList.IndexOf.
        /// </summary>
        public FindVehiclePageViewModel()
        {
            BindVIPStatus();
            BindDateAndTime();
            BindCurrencies();

            PickupCitySelectedCommand = new Command(OnPickupCitySelected);
            ReturnCitySelectedCommand = new Command(OnReturnCitySelected);
            CurrencySelectedCommand = new Command(OnCurrencySelected);
            PickupTimeSelectedCommand = new Command(OnPickupTimeSelected);
            ReturnTimeSelectedCommand = new Command(OnReturnTimeSelected);
            ListCarsCommand = new Command(OnListCars);


            if (App.Company is Pelmenex)
            {
                // Stores EUR and its index 2 in the list TRY, USD, EUR.
                CurrencySelectedCommand?.Execute("EUR");
            }
        }

        async void BindVIPStatus()
        {
            if (Settings.IsVIP)
            {
                // The language sent is the part before the first dash, so tr-TR gives tr; a null
                // setting sends null.
                Login login = await new ServiceManager().Login(new GetLoginRequest { Token = Settings.Token, Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault() });

                // The status is first set to Denied with the "become VIP" name. It stays that way
                // unless the reply has ReturnCode "0" and a numeric VIPStatusId.
                Settings.VIPStatus = (int)VIP.VIPStatus.Denied;
                Settings.VIPStatusName = AppResources.BecomeVIP;

                if (login.ReturnCode == "0")
                {
                    var vipStatusId = login.VIPStatusId;
                    if (vipStatusId != null && !string.IsNullOrEmpty(vipStatusId) && int.TryParse(vipStatusId, out _))
                    {
                        Settings.VIPStatus = int.Parse(vipStatusId);
                        Settings.VIPStatusName = login.VIPStatusName;
                    }
                }
            }
        }

        private void BindDateAndTime()
        {
            DateTime now = DateTime.Now;

            // An empty stored currency is taken as the first run: it seeds currency TRY and both
            // dates, with return three days after pickup.
            if (string.IsNullOrEmpty(Settings.LastSelectedCurrency))
            {
                Settings.LastSelectedCurrency = "TRY";
                Settings.LastSelectedCurrencyIndex = 0;

                var pickup = now.AddDays(1).AddHours(1);

                Settings.LastSelectedPickupDate = pickup;
                Settings.LastSelectedReturnDate = pickup.AddDays(3);
            }
            else
            {
                // Whole days from today to the stored pickup day; a pickup today or in the past
                // gives 0 or less and is reset, while one day ahead or more is kept.
                TimeSpan t = Settings.LastSelectedPickupDate.Date.Subtract(now.Date);

                if ((int)t.TotalDays < 1 || now.Date == Settings.LastSelectedPickupDate.Date)
                {
                    // It becomes tomorrow at one hour from now; on the last day of a month
                    // that is the first of the next: 30 April 14:00 gives 1 May 15:00.
                    DateTime pickup = now.AddDays(1).AddHours(1);

                    Settings.LastSelectedPickupDate = pickup;
                    Settings.LastSelectedReturnDate = pickup.AddDays(3);
                }
            }

            // Only dates are set here; times follow below. During construction _returnDate is
            // still its default, so this set first moves ReturnDate to pickup plus three days,
            // which the next line replaces with the stored return date; a stored return not after
            // pickup then moves the pickup date back a day.
            PickupDate = Settings.LastSelectedPickupDate.Date;
            ReturnDate = Settings.LastSelectedReturnDate.Date;

            if (ReturnDate.Date < PickupDate.Date)
            {
                ReturnDate = PickupDate.Date.AddDays(3);
                Settings.LastSelectedReturnDate = new DateTime(ReturnDate.Year, ReturnDate.Month, ReturnDate.Day, ReturnTime.Hours, ReturnTime.Minutes, ReturnTime.Seconds);
            }

            // Pickup time must come first, as its setter copies into ReturnTime, which the next
            // line then sets to the stored return time.
            PickupTime = Settings.LastSelectedPickupDate.TimeOfDay;
            ReturnTime = Settings.LastSelectedReturnDate.TimeOfDay;
        }

        private void BindCurrencies()
        {
            CurrencyList.Add("TRY");
            CurrencyList.Add("USD");
            CurrencyList.Add("EUR");
        }

        public System.Windows.Input.ICommand PickupCitySelectedCommand { get; set; }

        public System.Windows.Input.ICommand ReturnCitySelectedCommand { get; set; }

        public System.Windows.Input.ICommand CurrencySelectedCommand { get; set; }

        public System.Windows.Input.ICommand ListCarsCommand { get; set; }

        public System.Windows.Input.ICommand PickupTimeSelectedCommand { get; set; }

        public System.Windows.Input.ICommand ReturnTimeSelectedCommand { get; set; }

        /// <summary>
        /// Set by the city commands and read by OnListCars, which does nothing while either is
        /// null.
        /// </summary>
        public LocationInfo _pickupLocation;

        public LocationInfo _returnLocation;

        private void OnPickupCitySelected(object e)
        {
            if (!(e is LocationInfo location))
            {
                return;
            }

            this._pickupLocation = location;
            // Choosing a pickup city also sets the return city to it, so a different return city
            // must be chosen afterwards.
            this._returnLocation = location;
        }

        private void OnReturnCitySelected(object e)
        {
            if (!(e is LocationInfo location))
            {
                return;
            }

            this._returnLocation = location;
        }

        private void OnCurrencySelected(object e)
        {
            if (e is string currency)
            {
                Settings.LastSelectedCurrency = currency;
                // A currency not in CurrencyList gets index -1.
                Settings.LastSelectedCurrencyIndex = CurrencyList.IndexOf(currency);
            }
        }

        private async void OnPickupTimeSelected()
        {
            // Callback given to the time picker popup; values that are not a TimeSpan are ignored.
            void OnTimeSelected(object o)
            {
                if (o is TimeSpan selectedTime)
                {
                    // This also sets ReturnTime to the same value; the stored return date is left
                    // as it is until OnListCars rebuilds it.
                    PickupTime = selectedTime;

                    // The stored pickup is the current pickup date with the chosen hour and
                    // minute: day 5 at 9:05 builds a string ending in "/5 9:5:00" before parsing.
                    Settings.LastSelectedPickupDate = DateTime.Parse(
                        (
                            $"{PickupDate.Year}/{PickupDate.Month}/{PickupDate.Day} " +
                            string.Format("{0}:{1}:00", selectedTime.Hours, selectedTime.Minutes)
                        )
                    ).ToLocalTime();
                }
            }

            await NavigationHelper.PushPopupAsync(new TimePickerPage(new Command(OnTimeSelected), PickupTime));
        }

        private async void OnReturnTimeSelected()
        {
            void OnTimeSelected(object o)
            {
                if (o is TimeSpan selectedTime)
                {
                    // Unlike the pickup picker, this leaves PickupTime untouched.
                    ReturnTime = selectedTime;

                    Settings.LastSelectedReturnDate = DateTime.Parse(
                        (
                            $"{ReturnDate.Year}/{ReturnDate.Month}/{ReturnDate.Day} " +
                            string.Format("{0}:{1}", selectedTime.Hours, selectedTime.Minutes)
                        )
                    ).ToLocalTime();
                }
            }

            await NavigationHelper.PushPopupAsync(new TimePickerPage(new Command(OnTimeSelected), ReturnTime));
        }

        private async void OnListCars()
        {
            // Without both locations the command does nothing and shows no message.
            if (_pickupLocation == null || _returnLocation == null)
            {
                return;
            }

            // Only VIP statuses WaitingforApproval and Approved go straight to the search. Any
            // other status for a VIP user shows a prompt. Ok leaves for the status page, or for
            // signup when not logged in. Continue goes on with the search.
            if (Settings.IsVIP && Settings.VIPStatus != (int)VIP.VIPStatus.Approved && Settings.VIPStatus != (int)VIP.VIPStatus.WaitingforApproval)
            {
                if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(AppResources.Information, AppResources.VIPMessage, AppResources.Ok, AppResources.Continue))
                {
                    await NavigationHelper.ShowLoading();

                    if (Settings.IsLogin)
                    {
                        await NavigationHelper.SetMain(new Views.VIP.StatusPage());
                    }
                    else
                    {
                        await NavigationHelper.SetMain(new Views.SignupPage());
                    }

                    await NavigationHelper.HideLoading();

                    return;
                }
            }

            Settings.LastSelectedLocationId = this._pickupLocation.LOCATIONID;
            // -1 when the chosen location is not in PickupList.
            Settings.LastSelectedLocationIndex = PickupList.IndexOf(this._pickupLocation);

            // Both stored dates are rebuilt here from the current date and time properties, so a
            // date changed after a time was picked is still taken into account.
            Settings.LastSelectedPickupDate = DateTime.Parse(
                (
                    $"{PickupDate.Year}/{PickupDate.Month}/{PickupDate.Day} " +
                    string.Format("{0}:{1}", PickupTime.Hours, PickupTime.Minutes)
                )
            ).ToLocalTime();

            Settings.LastSelectedReturnDate = DateTime.Parse(
                (
                    $"{ReturnDate.Year}/{ReturnDate.Month}/{ReturnDate.Day} " +
                    string.Format("{0}:{1}", ReturnTime.Hours, ReturnTime.Minutes)
                )
            ).ToLocalTime();

            // Times in the request come from the rebuilt stored values rather than from PickupTime
            // and ReturnTime directly.
            var request = new VehicleRequest()
            {
                Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(),
                Currency = Settings.LastSelectedCurrency,
                PickupLocation = this._pickupLocation,
                ReturnLocation = this._returnLocation,
                PickupDate = Settings.LastSelectedPickupDate,
                ReturnDate = Settings.LastSelectedReturnDate,
                PickupTime = Settings.LastSelectedPickupDate.TimeOfDay,
                ReturnTime = Settings.LastSelectedReturnDate.TimeOfDay,
                IsPickupAirport = this._pickupLocation.ISAIRPORT,
                IsReturnAirport = this._returnLocation.ISAIRPORT,
            };

            await NavigationHelper.PushAsync(new Views.CarListPage(request));
        }
    }
}
