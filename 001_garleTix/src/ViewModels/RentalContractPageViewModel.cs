/*
 * Backs the rental contract popup, whose only action closes the current popup through the
 * navigation helper, passing false.
 */
using garleTix.Helpers;
using garleTix.Notify;
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class RentalContractPageViewModel : Base
    {
        public RentalContractPageViewModel()
        {
            CancelCommand = new Command(OnCancel);
        }

        public ICommand CancelCommand { get; set; }

        private async void OnCancel()
        {
            await NavigationHelper.PopPopupAsync(false);
        }
    }
}
