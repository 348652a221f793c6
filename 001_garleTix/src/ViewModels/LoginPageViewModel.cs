/*
 * Handles the login form: takes the email and password either from entry-completed events or from
 * the layout passed to LoginCommand, and sends them to ServiceManager.Login. A ReturnCode of "0"
 * stores the token, login flags and VIP status in Settings, then makes FindVehiclePage the main
 * page. Any other code shows the server's message in an alert. Forgot password pushes
 * ForgotPasswordPage with the last email held here.
 */
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.Views;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class LoginPageViewModel : Notify.Base
    {
        private string _email = string.Empty;
        private string _password = string.Empty;
        private readonly ServiceManager _manager = new ServiceManager();

        public ICommand EmailCompletedCommand { get; set; }
        public ICommand PasswordCompletedCommand { get; set; }
        public ICommand LoginCommand { get; set; }
        public ICommand ForgotPasswordCommand { get; set; }

        public LoginPageViewModel()
        {
            EmailCompletedCommand = new Command(OnEmailCompleted);

            PasswordCompletedCommand = new Command(OnPasswordCompleted);

            LoginCommand = new Command(OnLogin);

            ForgotPasswordCommand = new Command(OnForgotPassword);
        }

        private void OnEmailCompleted(object e)
        {
            // Completed events store trimmed text, and non-string parameters are ignored.
            if (!(e is string email)) return;

            _email = email.Trim();
        }

        private void OnPasswordCompleted(object e)
        {
            if (!(e is string password)) return;

            _password = password.Trim();
        }

        /// <summary>
        /// Expects a StackLayout whose children are ContentViews wrapping Entries: child 0 gives
        /// the email, child 1 the password, later children are ignored. Null text becomes empty and
        /// is not trimmed, and these values replace whatever the completed handlers stored.
        /// </summary>
        private void bindLoginModel(object layout)
        {
            var contentList = ((StackLayout)layout).Children;

            for (var i = 0; i < contentList.Count(); i++)
            {
                string value = ((Entry)((ContentView)contentList[i]).Content).Text ?? string.Empty;

                switch (i)
                {
                    case 0:
                        _email = value;
                        break;
                    case 1:
                        _password = value;
                        break;
                }
            }
        }

        private async void OnLogin(object e)
        {
            // The stored token is cleared before the request, so a failed login leaves no token
            // behind.
            Settings.Token = string.Empty;
            await NavigationHelper.ShowLoading(750);
            bindLoginModel(e);

            // Only the language part of the ISO code is sent, for example "de-DE" becomes "de"; a
            // null ISO sends a null Language.
            Login login = await _manager.Login(new GetLoginRequest { Email = _email, Password = _password, Username = string.Empty, Language = Settings.SelectedLanguageISO?.Split('-').FirstOrDefault(), Token = string.Empty });
            if (login.ReturnCode == "0")
            {
                Settings.Token = login.Token;
                Settings.IsLogin = true;
                Settings.IsLoginAtLeast = true;

                // VIP status defaults to Denied with the BecomeVIP name, and is replaced only when
                // VIPStatusId parses as an int: "2" gives status 2 and the server's name, while
                // "x" keeps the defaults.
                Settings.VIPStatus = (int)VIP.VIPStatus.Denied;
                Settings.VIPStatusName = AppResources.BecomeVIP;

                string vipStatusId = login.VIPStatusId;
                if (vipStatusId != null && !string.IsNullOrEmpty(vipStatusId) && int.TryParse(vipStatusId, out _))
                {
                    Settings.VIPStatus = int.Parse(vipStatusId);
                    Settings.VIPStatusName = login.VIPStatusName;
                }
                await NavigationHelper.SetMain(new FindVehiclePage(), "");
                await NavigationHelper.HideLoading();
            }
            else
            {
                await NavigationHelper.HideLoading();

                await Application.Current.MainPage.DisplayAlert(AppResources.Error, login.Message, AppResources.Ok);
            }
        }

        /// <summary>
        /// Passes the email from the last completed event or login attempt, which may be empty.
        /// </summary>
        private async void OnForgotPassword()
        {
            await NavigationHelper.PushAsync(new ForgotPasswordPage(_email) { Title = ConstVariables.PushedWithAppTitle });
        }
    }
}
