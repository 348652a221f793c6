/*
 * Builds the app's side menu from the login and VIP flags in Settings and dispatches taps on its
 * entries. Each HomeMasterBinding either names a page type, which OnItemSelected creates and sets
 * as the main page, or carries a Command that runs a handler here for language, currency, account
 * choice or logout. The language and logout handlers finish by resetting the main page to
 * FindVehiclePage, and currency changes are pushed to static commands on other pages. Most
 * handlers wrap their navigation in ShowLoading/HideLoading.
 */
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.Views;
using garleTix.Views.VIP;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class HomeMasterPageViewModel : Notify.Base
    {
        private IList<HomeMasterBinding> _menus;
        /// <summary>
        /// The getter creates an ObservableCollection on first access so BindMenus can add to it
        /// straight away; the setter raises the change notification that lets the view pick up the
        /// sorted list.
        /// </summary>
        public IList<HomeMasterBinding> Menus
        {
            get
            {
                return _menus ?? (_menus = new System.Collections.ObjectModel.ObservableCollection<HomeMasterBinding>());
            }
            set
            {
                _menus = value;
                OnPropertyChanged();
            }
        }

        public ICommand CloseCommand { get; set; }
        public ICommand ItemSelectedCommand { get; set; }


        /// <summary>
        /// The menu is built only once, from the Settings values at construction time, so a later
        /// login or VIP change shows only in a new instance.
        /// </summary>
        public HomeMasterPageViewModel()
        {
            BindMenus();

            CloseCommand = new Command(async () => await NavigationHelper.HideMenu());

            ItemSelectedCommand = new Command(OnItemSelected);
        }

        private void BindMenus()
        {
            // Ids set the final order, not the order of the Add calls, because the list is sorted
            // by Id at the end.
            Menus.Add(new HomeMasterBinding { Id = 0, Icon = ImageSource.FromFile("Home.png"), Title = AppResources.Home, TargetType = typeof(FindVehiclePage) });

            Menus.Add(new HomeMasterBinding { Id = 1, Icon = ImageSource.FromFile("World.png"), Title = AppResources.SelectLanguage, Command = new Command(SelectLanguage) });

            Menus.Add(new HomeMasterBinding { Id = 2, Icon = ImageSource.FromFile("Coins.png"), Title = AppResources.SelectCurrency, Command = new Command(SelectCurrency) });

            // Id 4 is shared by the Login/Signup entry and the profile entry; only one of them is
            // ever added, since they sit on opposite branches of IsLogin.
            if (!Settings.IsLogin)
                Menus.Add(new HomeMasterBinding { Id = 4, Icon = ImageSource.FromFile("User.png"), Title = String.Format("{0} | {1}", AppResources.Login, AppResources.Signup), Command = new Command(AccountMenus) });
            else
            {
                Menus.Add(new HomeMasterBinding { Id = 3, Icon = ImageSource.FromFile("Reservation.png"), Title = AppResources.MyReservations, TargetType = typeof(MyReservationsPage) });

                HomeMasterBinding homeMasterBinding;
                if (Settings.IsVIP)
                    homeMasterBinding = new HomeMasterBinding { Id = 4, Icon = ImageSource.FromFile("User.png"), Title = AppResources.MyProfile, TargetType = typeof(StatusPage) };
                else
                    homeMasterBinding = new HomeMasterBinding { Id = 4, Icon = ImageSource.FromFile("User.png"), Title = AppResources.MyProfile, TargetType = typeof(ProfilePage) };

                // Highlights the profile entry for VIP users unless VIPStatus is Approved; logout
                // and failed parses leave VIPStatus at Denied, which is highlighted here only if
                // IsVIP is also true.
                if (Settings.IsVIP && Settings.VIPStatus != (int)VIP.VIPStatus.Approved)
                    homeMasterBinding.BackgroundColor = Color.FromHex("#ffc503");

                Menus.Add(homeMasterBinding);

                // Logout is added before the later entries, but Id 10 puts it last after the sort.
                Menus.Add(new HomeMasterBinding { Id = 10, Icon = ImageSource.FromFile("Logout.png"), Title = AppResources.Logout, Command = new Command(Logout) });
            }

            if (Settings.IsVIP)
                Menus.Add(new HomeMasterBinding { Id = 6, Icon = ImageSource.FromFile("Question.png"), Title = AppResources.WhyVIP, TargetType = typeof(WhyVIPPage) });

            // Shown only to someone logged out who has logged in before; Logout leaves
            // IsLoginAtLeast set, so this entry appears after logging out.
            if (!Settings.IsLogin && Settings.IsLoginAtLeast)
                Menus.Add(new HomeMasterBinding { Id = 7, Icon = ImageSource.FromFile("Support.png"), Title = AppResources.ForgotPassword, TargetType = typeof(ForgotPasswordPage) });

            Menus.Add(new HomeMasterBinding { Id = 8, Icon = ImageSource.FromFile("Search.png"), Title = AppResources.SearchReservation, TargetType = typeof(SearchReservationPage) });

            Menus.Add(new HomeMasterBinding { Id = 9, Icon = ImageSource.FromFile("Email.png"), Title = AppResources.Contact, TargetType = typeof(ContactPage) });


            // Example: a logged-in VIP user adds Ids 0,1,2,3,4,10,6,8,9, and the sort turns this
            // into 0,1,2,3,4,6,8,9,10.
            Menus = new List<HomeMasterBinding>(
                    Menus.OrderBy(e => e.Id));
        }

        private async void SelectLanguage()
        {
            List<string> languages = new List<string>();

            // If Company or Information is null, the lifted comparison of a null count with 0 is
            // false, so the language is left out; when no language matches, the sheet shows only
            // Cancel.
            if (App.Company?.Information?.Languages.Count(e => e.LanguageId == 1) > 0)
                languages.Add(AppResources.Turkish);

            if (App.Company?.Information?.Languages.Count(e => e.LanguageId == 2) > 0)
                languages.Add(AppResources.English);

            if (App.Company?.Information?.Languages.Count(e => e.LanguageId == 3) > 0)
                languages.Add(AppResources.German);

            string answer = await Application.Current.MainPage.DisplayActionSheet(AppResources.SelectLanguage, AppResources.Cancel, null, languages.ToArray());
            // An answer that matches none of the three languages leaves SelectedLanguageISO
            // unchanged, but the culture is still applied again and the home page rebuilt.
            if (answer == AppResources.Cancel) return;

            await NavigationHelper.ShowLoading(750);

            if (answer == AppResources.Turkish)
                Settings.SelectedLanguageISO = "tr-TR";
            else if (answer == AppResources.English)
                Settings.SelectedLanguageISO = "en-US";
            else if (answer == AppResources.German)
                Settings.SelectedLanguageISO = "de-DE";

            // Both the resource culture and the platform locale are set before FindVehiclePage is
            // recreated, so the new page reads its strings in the chosen language.
            AppResources.Culture = DependencyService.Get<ILocalize>().GetCurrentCultureInfo(Settings.SelectedLanguageISO);
            DependencyService.Get<ILocalize>().SetLocale(new CultureInfo(Settings.SelectedLanguageISO));

            await NavigationHelper.SetMain(new FindVehiclePage(), ConstVariables.AppTitle);

            await NavigationHelper.HideLoading();
        }

        private async void SelectCurrency()
        {
            // Currency cannot change while the payment page is the current page of the root page.
            if (App.RootPage.CurrentPage.GetType() == typeof(PersonalInformationAndPaymentPage))
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error, AppResources.DoesNotChangeCurrencyMessage, AppResources.Ok);
                return;
            }

            string answer = await Application.Current.MainPage.DisplayActionSheet(AppResources.SelectCurrency, AppResources.Cancel, null, AppResources.TurkishLiraWithSymbol, AppResources.DollarWithSymbol, AppResources.EuroWithSymbol);
            if (answer == AppResources.Cancel) return;

            if (answer == AppResources.TurkishLiraWithSymbol)
                Settings.LastSelectedCurrency = "TRY";
            else if (answer == AppResources.DollarWithSymbol)
                Settings.LastSelectedCurrency = "USD";
            else if (answer == AppResources.EuroWithSymbol)
                Settings.LastSelectedCurrency = "EUR";

            // FindVehiclePage is always told the new code; the car list rebinds unless the main
            // page is ContactPage, and not at all if BindAgain is null.
            FindVehiclePage.UpdateCurrency.Execute(Settings.LastSelectedCurrency);

            if (App.Current.MainPage.GetType() == typeof(ContactPage))
                return;

            CarListPageViewModel.BindAgain?.Execute(null);
        }

        private async void AccountMenus()
        {
            string answer = await Application.Current.MainPage.DisplayActionSheet(AppResources.ChooseAnOption, AppResources.Cancel, null, AppResources.Login, AppResources.Signup);
            if (answer == AppResources.Cancel) return;

            await NavigationHelper.ShowLoading(750);

            if (answer == AppResources.Login)
                await NavigationHelper.SetMain(new LoginPage(), String.Empty);
            else if (answer == AppResources.Signup)
                await NavigationHelper.SetMain(new SignupPage(), String.Empty);

            await NavigationHelper.HideLoading();
        }

        private async void Logout()
        {
            await NavigationHelper.ShowLoading(750);

            // Only the token, login flag and VIP status are reset; IsVIP and IsLoginAtLeast keep
            // their values.
            Settings.Token = string.Empty;
            Settings.IsLogin = false;

            Settings.VIPStatus = (int)VIP.VIPStatus.Denied;
            Settings.VIPStatusName = AppResources.BecomeVIP;

            await NavigationHelper.SetMain(new FindVehiclePage(), String.Empty);

            await NavigationHelper.HideLoading();
        }

        private async void OnItemSelected(object e)
        {
            // Anything other than a HomeMasterBinding, such as a null selection, is ignored.
            if (!(e is HomeMasterBinding selectedItem)) return;

            await NavigationHelper.HideMenu();

            // The menu is hidden before the entry's command runs; entries that have only a command
            // stop at the TargetType check that follows.
            selectedItem.Command?.Execute(null);

            if (selectedItem.TargetType == null) return;

            await NavigationHelper.ShowLoading(750);

            // TargetType needs a public parameterless constructor and must derive from
            // CustomContentPage, or the creation or the cast throws.
            await NavigationHelper.SetMain((CustomContentPage)Activator.CreateInstance(selectedItem.TargetType), String.Empty);

            // For MyReservationsPage only, the loading overlay stays up one more second after the
            // page is set.
            if (selectedItem.TargetType == typeof(MyReservationsPage))
                await Task.Delay(1000);

            await NavigationHelper.HideLoading();
        }
    }

    public class HomeMasterBinding
    {
        public int Id { get; set; }
        public ImageSource Icon { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The default is read from the application resources as each instance is created, so
        /// Application.Current must exist and hold a Color under PrimaryColor.
        /// </summary>
        public Color BackgroundColor { get; set; } = (Color)Application.Current.Resources["PrimaryColor"];

        public Type TargetType { get; set; }
        public ICommand Command { get; set; }
    }
}
