/*
 * Backs a time picker popup with two lists, hours 0 to 23 and minutes in quarter-hour steps. The
 * constructor highlights the entries that match the previous time and scrolls to them. The two
 * selection commands keep a single highlight in each list by remembering the last selected index.
 * The okay command builds a TimeSpan from the two highlighted values, passes it to the caller's
 * command and closes the popup, while cancel only closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using garleTix.Helpers;
using garleTix.Notify;
using Xamarin.Forms;

namespace garleTix.ViewModels.Popup
{
    public class TimePickerPageViewModel : Base
    {
        private IList<TimePickerBinding> _hours;
        private IList<TimePickerBinding> _minutes;
        /// <summary>
        /// The list views are held only so BindHoursAndMinutes can scroll them to the old time.
        /// </summary>
        private readonly ListView _hoursListView;
        private readonly ListView _minutesListView;
        private readonly Command _selectedTimeAction;
        private readonly TimeSpan _oldTime;
        /// <summary>
        /// Both indexes start at 0, so if the old time matches no entry, OnOkey reads the first
        /// hour or minute even though nothing is highlighted.
        /// </summary>
        private int _lastSelectedHourIndex;
        private int _lastSelectedMinuteIndex;

        public IList<TimePickerBinding> Hours { get => _hours ?? (_hours = new List<TimePickerBinding>()); set { _hours = value; OnPropertyChanged(nameof(Hours)); } }
        public IList<TimePickerBinding> Minutes { get => _minutes ?? (_minutes = new List<TimePickerBinding>()); set { _minutes = value; OnPropertyChanged(nameof(Minutes)); } }

        public TimePickerPageViewModel(ListView hoursListView, ListView minutesListView, Command selectedTimeAction, TimeSpan oldTime)
        {
            _hoursListView = hoursListView;
            _minutesListView = minutesListView;
            _selectedTimeAction = selectedTimeAction;
            _oldTime = oldTime;
            BindHoursAndMinutes();
            HourSelectedCommand = new Command(OnHourSelected);
            MinuteSelectedCommand = new Command(OnMinuteSelected);
            OkeyCommand = new Command(OnOkey);
            CancelCommand = new Command(OnCancel);
        }


        void BindHoursAndMinutes()
        {
            for (var i = 0; i < 24; i++)
            {
                Hours.Add(new TimePickerBinding { Value = i });
            }

            // Steps of 15 up to 59 give four minutes: 0, 15, 30 and 45.
            for (var i = 0; i <= 59; i += 15)
            {
                Minutes.Add(new TimePickerBinding { Value = i });
            }

            for (var i = 0; i < Hours.Count; i++)
            {
                if (i != _oldTime.Hours) continue;
                Hours[i].IsSelected = true;
                _lastSelectedHourIndex = i;
                _hoursListView.ScrollTo(Hours[i], ScrollToPosition.Center, true);
            }

            for (var i = 0; i < Minutes.Count; i++)
            {
                // An entry's minute is its index times 15, so an old time of 9:30 selects index 2,
                // while an old minute such as 20 matches no entry and leaves the minutes
                // unselected.
                if (i * 15 != _oldTime.Minutes) continue;
                Minutes[i].IsSelected = true;
                _lastSelectedMinuteIndex = i;
                _minutesListView.ScrollTo(Minutes[i], ScrollToPosition.Center, true);
            }
        }

        public ICommand HourSelectedCommand { get; set; }

        public ICommand MinuteSelectedCommand { get; set; }

        public ICommand OkeyCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        void OnHourSelected(object e)
        {
            if (!(e is TimePickerBinding timePickerModel)) return;
            // Clears the old highlight before setting the new one so that only one hour shows as
            // selected; the new index is then found by reference in Hours.
            Hours[_lastSelectedHourIndex].IsSelected = false;
            timePickerModel.IsSelected = true;
            _lastSelectedHourIndex = Hours.IndexOf(timePickerModel);
        }

        void OnMinuteSelected(object e)
        {
            if (!(e is TimePickerBinding timePickerModel)) return;
            Minutes[_lastSelectedMinuteIndex].IsSelected = false;
            timePickerModel.IsSelected = true;
            _lastSelectedMinuteIndex = Minutes.IndexOf(timePickerModel);
        }

        async void OnOkey()
        {
            // Builds text such as "9:45" or "14:0" from the two values and parses it as hours and
            // minutes.
            var selectedTime = TimeSpan.Parse($"{Hours[_lastSelectedHourIndex].Value}:{Minutes[_lastSelectedMinuteIndex].Value}");
            // The null-conditional call lets the popup still close when no command was supplied.
            _selectedTimeAction?.Execute(selectedTime);
            await NavigationHelper.PopPopupAsync(false);
        }


        async void OnCancel()
        {
            await NavigationHelper.PopPopupAsync(false);
        }
    }

    public class TimePickerBinding : Base
    {
        private bool _isSelected;
        private Color _backgroundColor;

        /// <summary>
        /// Each set also repaints the entry, using the app's PrimaryColor resource when selected
        /// and white otherwise; that resource key must exist for the lookup to succeed.
        /// </summary>
        public bool IsSelected { get => _isSelected; set { _isSelected = value; OnPropertyChanged(nameof(IsSelected)); if (value) { BackgroundColor = (Color)Application.Current.Resources["PrimaryColor"]; } else { BackgroundColor = Color.White; } } }
        public Color BackgroundColor { get => _backgroundColor; set { _backgroundColor = value; OnPropertyChanged(nameof(BackgroundColor)); } }
        public int Value { get; set; }
    }
}
