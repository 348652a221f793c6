/*
 * Collects sign-up form input, checks it and registers a user through ServiceManager, then logs
 * that user in and opens the vehicle search page. Each Completed command stores the trimmed text
 * of one field in the shared LoginCreateRequest or in private fields. SignupCommand then rereads
 * the form rows from its layout parameter, overwriting most of those values. The VIP setting
 * decides the title, which fields are required, whether a password is needed and whether the
 * telephone gets the selected area code in front. Loading is shown at the start of sign-up and
 * hidden before each return and at the end of both result branches.
 */
using FFImageLoading.Forms;
using garleTix.Helpers;
using garleTix.Models.Request;
using garleTix.Provider;
using garleTix.Resx;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class SignupPageViewModel : Notify.Base
    {
        private string _title;

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// _signup is the one request object filled field by field across the handlers and sent in
        /// a single Signup call; it is never recreated, so a second sign-up attempt reuses values
        /// left from the first.
        /// </summary>
        private readonly ServiceManager _manager = new ServiceManager();
        private readonly LoginCreateRequest _signup = new LoginCreateRequest();
        /// <summary>
        /// These are only compared and copied into the request; they stay null until a Completed
        /// handler or the layout scan sets them.
        /// </summary>
        private string _password1, _password2;
        /// <summary>
        /// Area code and number are kept apart and only joined into Telephone at sign-up, so the
        /// area code can be chosen before or after the number is typed.
        /// </summary>
        private string _areaCode = string.Empty;
        private string _telephoneNumber = string.Empty;

        public SignupPageViewModel()
        {
            SignupCommand = new Command(OnSignup);
            NameCompletedCommand = new Command(OnNameCompleted);
            SurnameCompletedCommand = new Command(OnSurnameCompleted);
            TelephoneCompletedCommand = new Command(OnTelephoneCompleted);
            TcPassportNoCompletedCommand = new Command(OnTCPassportNoCompleted);
            EmailCompletedCommand = new Command(OnEmailCompleted);
            PasswordCompletedCommand = new Command(OnPasswordCompleted);
            PasswordAgainCompletedCommand = new Command(OnPasswordAgainCompleted);
            ReferenceCodeCompletedCommand = new Command(OnReferenceCodeComplated);
            SignupCommand = new Command(OnSignup);
            LoginCommand = new Command(OnLogin);
            ForgotPasswordCommand = new Command(OnForgotPassword);
            TelephoneAreaCodeSelectedCommand = new Command(OnTelephoneAreaCodeSelected);

            BindPage();
        }

        /// <summary>
        /// The VIP new-user title replaces the plain sign-up title when the VIP setting is on.
        /// </summary>
        private void BindPage()
        {
            Title = AppResources.Signup;

            if (Settings.IsVIP)
            {
                Title = AppResources.VIPNewUser;
            }
        }

        public ICommand NameCompletedCommand { get; set; }

        public ICommand SurnameCompletedCommand { get; set; }

        public ICommand TelephoneCompletedCommand { get; set; }

        public ICommand TcPassportNoCompletedCommand { get; set; }

        public ICommand EmailCompletedCommand { get; set; }

        public ICommand PasswordCompletedCommand { get; set; }

        public ICommand PasswordAgainCompletedCommand { get; set; }

        public ICommand ReferenceCodeCompletedCommand { get; set; }

        public ICommand SignupCommand { get; set; }

        public ICommand LoginCommand { get; set; }

        public ICommand ForgotPasswordCommand { get; set; }

        public ICommand TelephoneAreaCodeSelectedCommand { get; set; }

        #region Event Handlers
        /// <summary>
        /// Each Completed handler below ignores a parameter that is null or not a string and
        /// otherwise stores the trimmed text.
        /// </summary>
        private void OnNameCompleted(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _signup.Name = entryText.Trim();
        }

        private void OnSurnameCompleted(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _signup.Surname = entryText.Trim();
        }

        /// <summary>
        /// The number goes into _telephoneNumber rather than the request, because the area code may
        /// still be prepended; this handler is the only place that sets it.
        /// </summary>
        private void OnTelephoneCompleted(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _telephoneNumber = entryText.Trim();
        }

        private void OnTCPassportNoCompleted(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _signup.TcNo = entryText.Trim();
        }

        private void OnPasswordCompleted(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _password1 = entryText.Trim();
        }

        private void OnPasswordAgainCompleted(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _password2 = entryText.Trim();
        }

        private void OnEmailCompleted(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _signup.Email = entryText.Trim();
        }

        /// <summary>
        /// The reference code is set only here; the layout scan in bindSignUpModel does not read
        /// it.
        /// </summary>
        private void OnReferenceCodeComplated(object e)
        {
            string entryText = e as string;

            if (entryText == null)
            {
                return;
            }

            _signup.VIPReferenceNo = entryText.Trim();
        }

        /// <summary>
        /// Expects a StackLayout whose children are each a ContentView wrapping an Entry; a child
        /// of another shape throws an InvalidCastException. Row position decides the field, so
        /// reordering rows in the page changes which value lands where.
        /// </summary>
        private void bindSignUpModel(object layout)
        {
            var rows = ((StackLayout)layout).Children;
            var count = rows.Count();

            for (int i = 0; i < count; i++)
            {
                // Entry text is not trimmed and overwrites any trimmed value from the Completed
                // handlers; a null Text becomes empty. Rows past index 6 fall to the default case
                // and are ignored.
                string text = ((Entry)((ContentView)rows[i]).Content).Text ?? string.Empty;
                switch (i)
                {
                    case 0:
                        _signup.Name = text;
                        break;
                    case 1:
                        _signup.Surname = text;
                        break;
                    case 2:
                        // Replaced at sign-up by the area code and number taken from the Completed
                        // handlers.
                        _signup.Telephone = text;
                        break;
                    case 3:
                        _signup.TcNo = text;
                        break;
                    case 4:
                        _signup.Email = text;
                        break;
                    case 5:
                        _password1 = text;
                        break;
                    case 6:
                        _password2 = text;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs with the loading overlay shown, so each early return must hide it again.
        /// </summary>
        private async void OnSignup(object e)
        {
            await NavigationHelper.ShowLoading(750);

            bindSignUpModel(e);
            _signup.SootType = 0; // Default value

            // Language keeps the part before the first hyphen, e.g. "tr-TR" gives "tr"; Username
            // is the part of the email before '@', e.g. "name@host" gives "name".
            _signup.Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault();
            _signup.Username = _signup.Email?.Split('@').FirstOrDefault();
            // The fallback password is the first six characters of a new GUID's string form, which
            // are hex digits; it is replaced below when a password was entered.
            _signup.Password = Guid.NewGuid().ToString().Substring(0, 6); //random password

            if (Settings.IsVIP)
            {
                // VIP sign-up needs the area code and reference code but no password; the non-VIP
                // branch needs both passwords instead and no area code.
                if (string.IsNullOrEmpty(_signup.Name)
                    || string.IsNullOrEmpty(_signup.Surname)
                    || string.IsNullOrEmpty(_areaCode)
                    || string.IsNullOrEmpty(_telephoneNumber)
                    || string.IsNullOrEmpty(_signup.Email)
                    || string.IsNullOrEmpty(_signup.VIPReferenceNo))
                {
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error, AppResources.RequiredMessage, AppResources.Ok);
                    await NavigationHelper.HideLoading();

                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(_signup.Name)
                   || string.IsNullOrEmpty(_signup.Surname)
                   || string.IsNullOrEmpty(_telephoneNumber)
                   || string.IsNullOrEmpty(_signup.Email)
                   || string.IsNullOrEmpty(_password1)
                   || string.IsNullOrEmpty(_password2))
                {
                    await Application.Current.MainPage.DisplayAlert(AppResources.Error, AppResources.RequiredMessage, AppResources.Ok);
                    await NavigationHelper.HideLoading();

                    return;
                }
            }

            // Checked in both modes; when both passwords hold the same value, including both
            // unset, a VIP sign-up passes.
            if (_password1 != _password2)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Password, AppResources.WrongPassword, AppResources.Ok);
                await NavigationHelper.HideLoading();

                return;
            }

            // A VIP sign-up without passwords keeps the random one.
            if (!string.IsNullOrEmpty(_password1))
                _signup.Password = _password1;

            // For VIP, area code "+90" and number "123456" give "+90123456".
            if (Settings.IsVIP)
            {
                _signup.Telephone = _areaCode + _telephoneNumber;
            }
            else
            {
                _signup.Telephone = _telephoneNumber;
            }

            // Buraya geliyorsa, tüm yükümlülükler yerine getirilmiş demektir. Artık ağa çıkıp işlem yapabiliriz.
            var result = await _manager.Signup(_signup);

            // "0" is the success code for both Signup and Login.
            if (result.ReturnCode == "0")
            {
                if (Settings.IsVIP)
                {
                    // A new VIP user starts as Denied with the become-VIP label until the login
                    // result supplies a status.
                    Settings.VIPStatus = (int)VIP.VIPStatus.Denied;
                    Settings.VIPStatusName = AppResources.BecomeVIP;
                }

                // Logs in with the password just sent, which is the random one when none was
                // entered.
                var login = await _manager.Login(new Models.Request.GetLoginRequest()
                {
                    Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(),
                    Email = _signup.Email,
                    Password = _signup.Password
                });

                if (login.ReturnCode == "0")
                {
                    // The status is overwritten only when the returned id parses as an integer;
                    // otherwise the Denied status set above stays.
                    if (Settings.IsVIP && !string.IsNullOrEmpty(login.VIPStatusId) && int.TryParse(login.VIPStatusId, out _))
                    {
                        Settings.VIPStatus = int.Parse(login.VIPStatusId);
                        Settings.VIPStatusName = login.VIPStatusName;
                    }

                    Settings.Token = login.Token;
                    Settings.IsLogin = true; // başarılı login
                    Settings.IsLoginAtLeast = true;
                }

                // The main page opens even when login failed, leaving the user signed up but not
                // logged in.
                await NavigationHelper.SetMain(new Views.FindVehiclePage());
                await NavigationHelper.HideLoading();
            }
            else
            {
                // On failure the overlay is hidden before the server's message is shown.
                await NavigationHelper.HideLoading();
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, result.Message, AppResources.Ok);
            }
        }

        private async void OnLogin()
        {
            await NavigationHelper.PushAsync(new Views.LoginPage() { Title = ConstVariables.PushedWithAppTitle });
        }

        private async void OnForgotPassword()
        {
            await NavigationHelper.PushAsync(new Views.ForgotPasswordPage() { Title = ConstVariables.PushedWithAppTitle });
        }

        private void OnTelephoneAreaCodeSelected(object e)
        {
            string entryText = e as string;
            if (entryText == null)
            {
                return;
            }

            // Keeps the text after the last '+' and puts one '+' back, so "Code +90" and "90" both
            // give "+90".
            _areaCode = entryText.Split('+')?.Last();
            _areaCode = '+' + _areaCode;
        }
        #endregion
    }
}
