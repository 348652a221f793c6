/*
 * Shows the member's VIP status name and a list of countries. The constructor starts two loads
 * without waiting. Countries from GetCountries fill both the raw list given to the country picker
 * and the display rows. LoadStatusPlan calls Login with the stored token, saves the status id and
 * name to Settings, and shows the name. Both pickers are CrossPageModal popups that receive the
 * raw collections, which fill in as the replies arrive. SetCountry then chooses which country row
 * is visible.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Notify;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.Views.VIP;
using Xamarin.Forms;

namespace garleTix.ViewModels.VIP
{
    /// <summary>
    /// The member's VIP status plan (GET_LOGIN's VIPStatusId/VIPStatusName) and country (GET_COUNTRY);
    /// both are chosen in a CrossPageModal.
    /// </summary>
    public class StatusPageViewModel : Base
    {
        private readonly ServiceManager _manager = new ServiceManager();
        private readonly ObservableCollection<CountryInfo> _countryInfos = new ObservableCollection<CountryInfo>();
        private readonly ObservableCollection<Login> _statusPlans = new ObservableCollection<Login>();
        /// <summary>
        /// Starts with the name saved at the last login, so a name shows before the reply arrives.
        /// </summary>
        private string _statusName = Settings.VIPStatusName;

        public StatusPageViewModel()
        {
            SelectCountryCommand = new Command(async () => await NavigationHelper.PushPopupAsync(new CrossPageModal(_countryInfos)));
            SelectLevelCommand = new Command(async () => await NavigationHelper.PushPopupAsync(new CrossPageModal(_statusPlans)));
            LoadCountries();
            // The discard marks the task as deliberately not awaited; null asks for the member's
            // own level.
            _ = LoadStatusPlan(null);
        }

        public IList<StatusCountryBinding> Countries { get; } = new ObservableCollection<StatusCountryBinding>();
        public string StatusName { get => _statusName; set { _statusName = value; OnPropertyChanged(nameof(StatusName)); } }
        public ICommand SelectCountryCommand { get; set; }
        public ICommand SelectLevelCommand { get; set; }

        private static string Language => Settings.SelectedLanguageISO?.Split('-').FirstOrDefault();

        private async void LoadCountries()
        {
            Country country = await _manager.GetCountries(Language);
            // A failed reply or a missing list leaves both country collections empty, and unlike
            // LoadStatusPlan no alert is shown.
            if (country?.ReturnCode != "0" || country.CountryInfo == null)
                return;
            foreach (CountryInfo info in country.CountryInfo)
            {
                // The two collections are filled in step, so index n of each holds the same
                // country.
                _countryInfos.Add(info);
                Countries.Add(new StatusCountryBinding { Name = info.CountryName });
            }
        }

        /// <summary>
        /// Shows only the rows whose name equals the given name exactly, so an unknown name hides
        /// them all. The work is synchronous, and a completed task is returned.
        /// </summary>
        public Task SetCountry(string name)
        {
            foreach (StatusCountryBinding country in Countries)
                country.IsVisible = country.Name == name;
            return Task.CompletedTask;
        }

        /// <summary>Asks GET_LOGIN for the member's status plan and shows the level <paramref name="vipLevelId"/> of it (null: the member's own).</summary>
        public async Task LoadStatusPlan(string vipLevelId)
        {
            Login login = await _manager.Login(new GetLoginRequest { Language = Language, Token = Settings.Token });
            if (login?.ReturnCode != "0")
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.Error,
                    string.IsNullOrEmpty(login?.Message) ? AppResources.ErrorMessage : login.Message, AppResources.Ok);
                return;
            }

            // The plan list holds only the latest login reply, so the level picker offers that
            // single entry.
            _statusPlans.Clear();
            _statusPlans.Add(login);
            // Settings change only when the id parses as a whole number. Otherwise the stored
            // VIPStatus and name stay as they were, while StatusName still shows the reply's name.
            if (int.TryParse(login.VIPStatusId, out int status))
            {
                Settings.VIPStatus = status;
                Settings.VIPStatusName = login.VIPStatusName;
            }
            // With one plan held, a vipLevelId that differs from the reply's VIPStatusId, or is
            // null, falls back to the reply itself, so the reply's name is shown in every case.
            StatusName = (_statusPlans.FirstOrDefault(p => p.VIPStatusId == vipLevelId) ?? login).VIPStatusName;
        }
    }
}
