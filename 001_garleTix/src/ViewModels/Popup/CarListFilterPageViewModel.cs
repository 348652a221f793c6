/*
 * Backs a popup of checkable filters. The constructor adds the given FilterBinding items to an
 * observable list, and each tap on an item flips its IsChecked flag. The cancel command hands the
 * whole list, checked and unchecked items alike, to the caller's command and then closes the
 * popup. The items are added, not copied, so toggles also show on the caller's objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using garleTix.Notify;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace garleTix.ViewModels.Popup
{
    public class CarListFilterPageViewModel : Base
    {
        private IList<FilterBinding> _filterList;
        private readonly ICommand _filterCommand;

        /// <summary>
        /// Created as an ObservableCollection on first read, so BindFilters can add to it without a
        /// null check.
        /// </summary>
        public IList<FilterBinding> FilterList { get => _filterList ?? (_filterList = new ObservableCollection<FilterBinding>()); set { _filterList = value; OnPropertyChanged(nameof(FilterList)); } }

        public CarListFilterPageViewModel(ICommand filterCommand, IList<FilterBinding> filters)
        {
            _filterCommand = filterCommand;
            BindFilters(filters);
            FilterSelectedCommand = new Command(OnFilterSelected);
            CancelCommand = new Command(OnCancel);
        }

        void BindFilters(IList<FilterBinding> filters)
        {
            foreach (var filter in filters)
            {
                FilterList.Add(filter);
            }
        }


        public ICommand FilterSelectedCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        void OnFilterSelected(object e)
        {
            // Ignores any parameter that is not a FilterBinding, null included.
            if (!(e is FilterBinding filterBinding)) return;
            filterBinding.IsChecked = !filterBinding.IsChecked;
        }

        async void OnCancel()
        {
            // The caller's command gets every item and must read IsChecked to find which filters
            // are on; it runs before the popup closes.
            _filterCommand.Execute(FilterList);
            await Application.Current.MainPage.Navigation.PopPopupAsync(true);
        }
    }

    public class FilterBinding : Base
    {
        private bool _isChecked;

        public int Id { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Notifies on every set, even when the value is unchanged, so the bound check mark follows
        /// each toggle.
        /// </summary>
        public bool IsChecked { get => _isChecked; set { _isChecked = value; OnPropertyChanged(nameof(IsChecked)); } }
    }
}
