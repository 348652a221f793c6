/*
 * Popup time picker that passes its hour and minute list views, the selection command and the
 * previous time to its view model.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views.Popup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimePickerPage : PopupPage
    {
        public TimePickerPage(Command timeSelected, TimeSpan oldTime)
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates HoursListView and MinutesListView from
            // the XAML.
            BindingContext = new ViewModels.Popup.TimePickerPageViewModel(HoursListView, MinutesListView, timeSelected, oldTime);
        }
    }
}
