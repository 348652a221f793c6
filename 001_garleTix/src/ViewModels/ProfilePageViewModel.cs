/*
 * Loads the current user's profile with the stored token as soon as the view model is built, shows
 * name, surname, telephone and email through bindable properties, and prepares two requests: one
 * for profile details and one for a password change. Entry-completed commands write edited text
 * straight into those requests, not into the properties, so the requests hold what gets sent. The
 * update command sends the password change first when one was entered, and sends the profile
 * update only if that step succeeded or was skipped.
 */
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Notify;
using garleTix.Provider;
using garleTix.Resx;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Settings = garleTix.Helpers.Settings;

namespace garleTix.ViewModels
{
    public class ProfilePageViewModel : Base
    {
        #region Fields
        private string _name;
        private string _surname;
        private string _telephoneNumber;
        private string _email;
        #endregion

        #region Properties
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;

                OnPropertyChanged(nameof(Name));
            }
        }

        public string Surname
        {
            get { return _surname; }
            set
            {
                _surname = value;

                OnPropertyChanged(nameof(Surname));
            }
        }

        public string TelephoneNumber
        {
            get { return _telephoneNumber; }
            set
            {
                _telephoneNumber = value;

                OnPropertyChanged(nameof(TelephoneNumber));
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;

                OnPropertyChanged(nameof(Email));
            }
        }
        #endregion

        /// <summary>
        /// Both requests live as long as the view model: BindInformations seeds them from the
        /// loaded profile, the completed commands overwrite single fields, and OnUpdate sends
        /// whatever they hold at that moment.
        /// </summary>
        private readonly ServiceManager _manager = new ServiceManager();
        private readonly LoginUpdateRequest _loginUpdateRequest = new LoginUpdateRequest();
        private readonly LoginPasswordRequest _loginPasswordRequest = new LoginPasswordRequest();

        private Login user = new Login();

        public ProfilePageViewModel()
        {
            NameCompletedCommand = new Command(OnNameCompleted);
            SurnameCompletedCommand = new Command(OnSurnameCompleted);
            TelephoneNumberCompletedCommand = new Command(OnTelephoneCompleted);
            PasswordCompletedCommand = new Command(OnPasswordCompleted);
            PasswordReplyCompletedCommand = new Command(OnPasswordReplyCompleted);
            UpdateCommand = new Command(OnUpdate);

            // BindInformations is async void, so the constructor returns before the profile
            // arrives; the properties and requests stay empty until the service answers.
            BindInformations();
        }

        private async void BindInformations()
        {
            // The language is the part of the ISO code before the first hyphen, so "tr-TR" sends
            // "tr"; if no language is set, null is sent.
            user = await _manager.Login(new GetLoginRequest { Token = Settings.Token, Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault() });

            // Any code other than "0" ends the session. The token is cleared, VIP status is set to
            // Denied, and the user is sent to vehicle search.
            if (user.ReturnCode != "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, user.Message, AppResources.Ok);

                Settings.IsLogin = false;
                Settings.VIPStatus = (int)VIP.VIPStatus.Denied;
                Settings.Token = string.Empty;

                await NavigationHelper.ShowLoading(750);
                await NavigationHelper.SetMain(new Views.FindVehiclePage());
                await NavigationHelper.HideLoading();
            }
            else
            {
                Name = user.Name;
                Surname = user.Surname;
                TelephoneNumber = user.Telephone;
                Email = user.Email;

                // Both builders copy from the properties, so they must run after the properties
                // are filled; called earlier they would copy nulls.
                BindLoginUpdateInformations();
                BindLoginPasswordInformations();
            }
        }

        private void BindLoginPasswordInformations()
        {
            // Email comes only from the loaded profile and no command changes it, so the password
            // request targets the account that was loaded.
            _loginPasswordRequest.Email = Email;
            _loginPasswordRequest.Token = Settings.Token;
            _loginPasswordRequest.Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault();
        }

        private void BindLoginUpdateInformations()
        {
            _loginUpdateRequest.Token = Settings.Token;
            _loginUpdateRequest.Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault();
            _loginUpdateRequest.Name = Name;
            _loginUpdateRequest.Surname = Surname;
            _loginUpdateRequest.Telephone = TelephoneNumber;
        }

        #region Commands
        public ICommand NameCompletedCommand { get; set; }
        public ICommand SurnameCompletedCommand { get; set; }
        public ICommand TelephoneNumberCompletedCommand { get; set; }
        public ICommand PasswordCompletedCommand { get; set; }
        public ICommand PasswordReplyCompletedCommand { get; set; }
        public ICommand UpdateCommand { get; set; }
        #endregion

        #region Events
        private void OnNameCompleted(object e)
        {
            // Anything that is not a string, null included, is ignored and the request keeps its
            // earlier value; each completed handler below uses the same guard.
            if (!(e is string newValue))
                return;

            _loginUpdateRequest.Name = newValue;
        }

        private void OnSurnameCompleted(object e)
        {
            if (!(e is string newValue))
                return;

            _loginUpdateRequest.Surname = newValue;
        }

        private void OnTelephoneCompleted(object e)
        {
            if (!(e is string newValue))
                return;

            _loginUpdateRequest.Telephone = newValue;
        }

        private void OnPasswordCompleted(object e)
        {
            if (!(e is string newValue))
                return;

            _loginPasswordRequest.NewPassword = newValue;
        }

        private void OnPasswordReplyCompleted(object e)
        {
            if (!(e is string newValue))
                return;

            _loginPasswordRequest.NewPasswordReply = newValue;
        }

        private async void OnUpdate()
        {
            // The loading overlay is shown once here, and each exit path below hides it again
            // before returning.
            await NavigationHelper.ShowLoading(750);

            // Exactly one filled password field is rejected: new password "abc" with an empty
            // reply stops here with the required-fields alert, while both empty falls through and
            // skips the password step. Only presence is checked here, not whether the two values
            // match.
            if ((string.IsNullOrEmpty(_loginPasswordRequest.NewPassword) && !string.IsNullOrEmpty(_loginPasswordRequest.NewPasswordReply)) || (!string.IsNullOrEmpty(_loginPasswordRequest.NewPassword) && string.IsNullOrEmpty(_loginPasswordRequest.NewPasswordReply)))
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, AppResources.RequiredMessage, AppResources.Ok);

                await NavigationHelper.HideLoading();

                return;
            }

            ForgotPassword passwordData = null;

            if (!string.IsNullOrEmpty(_loginPasswordRequest.NewPassword) && !string.IsNullOrEmpty(_loginPasswordRequest.NewPasswordReply))
            {
                passwordData = await _manager.ForgotPassword(_loginPasswordRequest);
            }

            if (passwordData != null)
            {
                // A failed password change stops the whole update, so profile edits are not sent
                // either.
                if (passwordData?.ReturnCode != "0")
                {
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error, passwordData.Message, AppResources.Ok);

                    await NavigationHelper.HideLoading();

                    return;
                }
            }
            
            // Reached when the password step was skipped or returned "0"; the profile request is
            // sent even if no field was edited, carrying the loaded values.
            var userData = await _manager.UpdateUser(_loginUpdateRequest);

            // On success vehicle search becomes the main page; on failure the page stays and the
            // request values are kept for another attempt.
            if (userData.ReturnCode == "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Successful, userData.Message, AppResources.Ok);
                await NavigationHelper.SetMain(new Views.FindVehiclePage());
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, userData.Message, AppResources.Ok);
            }

            await NavigationHelper.HideLoading();
        }
        #endregion
    }
}
