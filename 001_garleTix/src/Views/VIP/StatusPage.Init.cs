/*
 * Init gives the page a new StatusPageViewModel as its binding context and an empty back-button
 * title; setting CallCenterCommand raises a property change so bindings to it refresh.
 */
using System.Windows.Input;
using garleTix.ViewModels.VIP;
using Xamarin.Forms;

namespace garleTix.Views.VIP
{
    public partial class StatusPage
    {
        private ICommand _callCenterCommand;
        private StatusPageViewModel ViewModel;

        public ICommand CallCenterCommand
        {
            get => _callCenterCommand;
            set
            {
                _callCenterCommand = value;
                OnPropertyChanged();
            }
        }

        private void Init()
        {
            ViewModel = new StatusPageViewModel();
            BindingContext = ViewModel;
            NavigationPage.SetBackButtonTitle(this, string.Empty);
        }
    }
}
