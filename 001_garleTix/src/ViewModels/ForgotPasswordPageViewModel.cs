/*
 * Drives the forgot-password page: the email comes from the constructor or from the entry's
 * completed command. Sending makes a login call flagged as a forgot-password request with an empty
 * username. The server's message is shown under a success title when ReturnCode is "0" and under
 * an error title otherwise, and then the email is cleared.
 */
using garleTix.Provider;
using garleTix.Resx;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using garleTix.Helpers;
using garleTix.Models.Request;

namespace garleTix.ViewModels
{
    public class ForgotPasswordPageViewModel : garleTix.Notify.Base
    {

        public string Email
        {
            get { return _email; }
            set
            {
                this._email = value;
                    this.OnPropertyChanged("Email");
            }
        }

        private string _email;

        public ICommand EmailCompletedCommand { get; set; }

        public ICommand SendCommand { get; set; }

        public ForgotPasswordPageViewModel(string email)
        {
            this.Email = email;

            EmailCompletedCommand = new Xamarin.Forms.Command(OnEmailCompleted);
            SendCommand = new Xamarin.Forms.Command(OnSend);
        }

        /// <summary>
        /// Values that are not a string leave Email unchanged.
        /// </summary>
        private void OnEmailCompleted(object e)
        {
            if (!(e is string email))
            {
                return;
            }

            this.Email = email;
        }

        private async void OnSend()
        {
            await NavigationHelper.ShowLoading();

            var login = await new ServiceManager().Login(new GetLoginRequest()
            {
                Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(),
                Email = Email,
                IsForgotPassword = "1",
                Username = String.Empty
            });


            // Only ReturnCode "0" counts as success; any other code, an empty one included, takes
            // the error branch.
            if (login.ReturnCode == "0")
            {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(AppResources.Successful, login.Message, AppResources.Ok);
            }
            else
            {
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(AppResources.Error, login.Message, AppResources.Ok);
            }
            // Cleared whatever the outcome, before the loading overlay is hidden.
            this.Email = string.Empty;

            await NavigationHelper.HideLoading();
          
        }
    }
}
