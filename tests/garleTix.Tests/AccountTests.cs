/*
 * These tests drive the app's account screens end to end through the Phone and Host helpers. Each
 * test starts the app, opens pages from the menu, types into named entries and clicks buttons,
 * then checks the page on top, the alerts raised, the values kept in Settings and, through Member,
 * what the service has stored for the token. Shared helpers chain the usual paths: OpenSignup and
 * OpenLogin both use the Account menu item and prepare the answer that chooses the page, while
 * SignUp and LogOut leave the app logged in or out for the next step. NewEmail gives every sign-up
 * a fresh address, so members created by one test never clash with another's.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.ViewModels;
using garleTix.ViewModels.VIP;
using garleTix.Views;
using garleTix.Views.CustomView;
using garleTix.Views.VIP;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace garleTix.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// The single menu title that joins the login and sign-up texts with " | ". Its presence in
        /// the menu marks a logged-out user, and its absence marks a member.
        /// </summary>
        static readonly string Account = AppResources.Login + " | " + AppResources.Signup;
        /// <summary>
        /// Entry names in the order Fill takes its texts. The i-th text goes into the i-th entry,
        /// so callers pass texts by position and use null to skip a field.
        /// </summary>
        static readonly string[] SignupEntries = { "NameEntry", "SurnameEntry", "TelephoneEntry", "TcPassportNoEntry", "EmailEntry", "PasswordEntry", "PasswordAgainEntry" };

        [Fact]
        public void SignupCreatesTheMemberLogsInAndShowsTheMembersMenu()
        {
            Phone.Start();
            var email = NewEmail();
            var page = OpenSignup();
            Assert.Equal(AppResources.Signup, page.Title);
            Fill(page, SignupEntries, "Ann", "Lee", "5551234567", "12345678901", email, "secret1", "secret1");
            Phone.Click(Phone.Button(page, AppResources.Signup));

            Phone.Top<FindVehiclePage>();
            Assert.True(Settings.IsLogin && Settings.IsLoginAtLeast);
            Assert.NotEmpty(Settings.Token);
            // Intersect keeps the menu's own order and drops every title not in the second list.
            // The result must therefore be exactly the three member items in this order, and the
            // Account item must be gone.
            Assert.Equal(new[] { AppResources.MyReservations, AppResources.MyProfile, AppResources.Logout }, Phone.MenuTitles().Intersect(new[] { AppResources.MyReservations, AppResources.MyProfile, AppResources.Logout, Account }));
            var stored = Member();
            // The stored member is read back from the service with the new token, so this checks
            // what was saved and not only what the page showed.
            Assert.Equal(new[] { "Ann", "Lee", "5551234567", email }, new[] { stored.Name, stored.Surname, stored.Telephone, stored.Email });
        }

        [Fact]
        public void SignupRefusesAMissingFieldDifferentPasswordsAndATakenEmail()
        {
            Phone.Start();
            var email = NewEmail();
            SignUp(email, "secret1");
            LogOut();

            var page = OpenSignup();
            // The name is left untyped and the ID entry is typed empty, which makes the first
            // attempt fail the required-field check.
            Fill(page, SignupEntries, null, "Lee", "5551234567", "", email, "secret1", "secret1");
            Assert.Equal(AppResources.RequiredMessage, ClickAndWaitForAlert(Phone.Button(page, AppResources.Signup)).Message);
            // Only the name and PasswordAgain are typed now. The other entries keep what the first
            // Fill left, including the empty ID entry, yet the expected alert is the password
            // mismatch (secret1 against secret2).
            Fill(page, SignupEntries, "Ann", null, null, null, null, null, "secret2");
            var alert = ClickAndWaitForAlert(Phone.Button(page, AppResources.Signup));
            Assert.Equal(new[] { AppResources.Password, AppResources.WrongPassword }, new[] { alert.Title, alert.Message });
            // With both passwords equal again, the sign-up reaches the service, which refuses the
            // address SignUp registered above.
            Fill(page, SignupEntries, null, null, null, null, null, null, "secret1");
            alert = ClickAndWaitForAlert(Phone.Button(page, AppResources.Signup));
            Assert.Equal(new[] { AppResources.Error, $"A member with the e-mail address {email} already exists." }, new[] { alert.Title, alert.Message });
            // None of the three refusals may leave the sign-up page or log anyone in.
            Assert.Same(page, Host.TopPage);
            Assert.False(Settings.IsLogin);
        }

        [Fact]
        public void LoginStoresTheTokenAndStatusAndOffersTheMembersMenu()
        {
            Phone.Start();
            var email = NewEmail();
            SignUp(email, "secret1");
            // The sign-up's token is kept, so the test can check that the later login stores a
            // different one.
            var firstToken = Settings.Token;
            LogOut();

            var page = OpenLogin();
            Fill(page, new[] { "EmailEntry", "PasswordEntry" }, email, "secret1");
            Phone.Click(Phone.Button(page, AppResources.Login));

            Phone.Top<FindVehiclePage>();
            // The page change can come before the login's data is stored, so IsLogin is polled
            // rather than read once.
            Phone.WaitFor(() => Settings.IsLogin, "the login");
            Assert.NotEqual(firstToken, Settings.Token);
            Assert.Equal(email, Member().Email);
            // A member who signed up without a reference number is expected to have VIP status 2,
            // with the status name the service gives.
            Assert.Equal(new object[] { 2, "Not a VIP member" }, new object[] { Settings.VIPStatus, Settings.VIPStatusName });
            var titles = Phone.MenuTitles();
            Assert.Contains(AppResources.MyProfile, titles);
            Assert.DoesNotContain(Account, titles);
        }

        [Fact]
        public void LoginWithAWrongPasswordShowsTheServicesMessageAndTheForgotLinkKeepsTheEmail()
        {
            Phone.Start();
            var email = NewEmail();
            SignUp(email, "secret1");
            LogOut();

            var page = OpenLogin();
            Fill(page, new[] { "EmailEntry", "PasswordEntry" }, email, "wrong");
            var alert = ClickAndWaitForAlert(Phone.Button(page, AppResources.Login));
            Assert.Equal(new[] { AppResources.Error, "Wrong e-mail address or password." }, new[] { alert.Title, alert.Message });
            Assert.Same(page, Host.TopPage);
            Assert.False(Settings.IsLogin);
            // A failed login must leave no token behind.
            Assert.Empty(Settings.Token);

            // The forgot-password link is a ContentView wrapping a Label with the ForgotPassword
            // text. The page it opens must carry over the e-mail address typed on the login page.
            Phone.Tap(Phone.Run(() => Phone.All<ContentView>(page).First(v => (v.Content as Label)?.Text == AppResources.ForgotPassword)));
            var forgot = Phone.Top<ForgotPasswordPage>();
            Assert.Equal(email, Phone.Run(() => Phone.Field<Entry>(forgot, "EmailEntry").Text));
        }

        [Fact]
        public void ForgotPasswordSendsTheMailAndShowsTheServicesAnswer()
        {
            Phone.Start();
            var email = NewEmail();
            SignUp(email, "secret1");
            LogOut();

            // The logged-out menu offers ForgotPassword directly, without going through the login
            // page.
            Phone.Menu(AppResources.ForgotPassword);
            var page = Phone.Top<ForgotPasswordPage>();
            var entry = Phone.Field<Entry>(page, "EmailEntry");
            Phone.Type(entry, email);
            var alert = ClickAndWaitForAlert(Phone.Button(page, AppResources.Send));
            Assert.Equal(new[] { AppResources.Successful, $"A mail to reset your password has been sent to {email}." }, new[] { alert.Title, alert.Message });
            // The field is emptied after the success alert may already have appeared, so it is
            // polled.
            Phone.WaitFor(() => string.IsNullOrEmpty(entry.Text), "the e-mail field cleared");

            // A fresh address belongs to no member, so the same page must now show the service's
            // error.
            Phone.Type(entry, NewEmail());
            alert = ClickAndWaitForAlert(Phone.Button(page, AppResources.Send));
            Assert.Equal(new[] { AppResources.Error, "No member has this e-mail address." }, new[] { alert.Title, alert.Message });
        }

        [Fact]
        public void ProfileShowsTheMemberAndUpdateStoresTheNewNameAndTelephone()
        {
            Phone.Start();
            var email = NewEmail();
            SignUp(email, "secret1");

            var page = OpenProfile();
            // The profile's entries must hold exactly what SignUp typed (Ann, Lee, 5551234567) and
            // the test's address.
            Assert.Equal(new[] { "Ann", "Lee", "5551234567", email }, Phone.Run(() => new[] { "NameEntry", "SurnameEntry", "TelephoneEntry", "EmailEntry" }.Select(n => Phone.Field<Entry>(page, n).Text).ToArray()));
            Fill(page, new[] { "NameEntry", "TelephoneEntry" }, "Anna", "5559876543");
            var alert = ClickAndWaitForAlert(Phone.Button(page, AppResources.UpdateInformations));
            Assert.Equal(new[] { AppResources.Successful, "Your profile has been updated." }, new[] { alert.Title, alert.Message });
            // A successful update returns to the search page, so the profile is opened anew to
            // read back the stored values.
            Phone.Top<FindVehiclePage>();

            page = OpenProfile();
            Assert.Equal(new[] { "Anna", "Lee", "5559876543" }, Phone.Run(() => new[] { "NameEntry", "SurnameEntry", "TelephoneEntry" }.Select(n => Phone.Field<Entry>(page, n).Text).ToArray()));
        }

        [Fact]
        public void ProfilePasswordChangeNeedsBothFieldsAndTheNextLoginNeedsTheNewPassword()
        {
            Phone.Start();
            var email = NewEmail();
            SignUp(email, "secret1");

            var page = OpenProfile();
            // PasswordEntry alone holds a new password here, and that is refused as a missing
            // required field.
            Fill(page, new[] { "PasswordEntry" }, "secret2");
            Assert.Equal(AppResources.RequiredMessage, ClickAndWaitForAlert(Phone.Button(page, AppResources.UpdateInformations)).Message);
            // Once PasswordReplyEntry holds the same text, the update goes through.
            Fill(page, new[] { "PasswordReplyEntry" }, "secret2");
            Assert.Equal(AppResources.Successful, ClickAndWaitForAlert(Phone.Button(page, AppResources.UpdateInformations)).Title);
            Phone.Top<FindVehiclePage>();
            LogOut();

            var login = OpenLogin();
            Fill(login, new[] { "EmailEntry", "PasswordEntry" }, email, "secret1");
            // After the change, the old password secret1 must be refused and only secret2 may log
            // in.
            Assert.Equal("Wrong e-mail address or password.", ClickAndWaitForAlert(Phone.Button(login, AppResources.Login)).Message);
            Fill(login, new[] { "PasswordEntry" }, "secret2");
            Phone.Click(Phone.Button(login, AppResources.Login));
            Phone.Top<FindVehiclePage>();
            Phone.WaitFor(() => Settings.IsLogin, "the login with the new password");
        }

        [Fact]
        public void ProfileOfAnEndedSessionShowsTheServicesMessageAndLogsOut()
        {
            Phone.Start();
            SignUp(NewEmail(), "secret1");
            // The stored token is swapped for one the service does not know, so the profile's data
            // request fails as it would for an ended session.
            Phone.Run(() => Settings.Token = "a-session-the-service-no-longer-knows");

            // The dialog count and the top page are taken before the menu tap. The alert is then
            // the first dialog after those already shown, and the search page must be a new one
            // and not the page already on top.
            var after = Host.Dialogs.Count;
            var before = Host.TopPage;
            Phone.Menu(AppResources.MyProfile);
            var alert = Phone.Dialog(after);
            Assert.Equal(new[] { AppResources.Error, "Your session has ended; please log in again." }, new[] { alert.Title, alert.Message });
            Phone.Top<FindVehiclePage>(p => p != before);
            // The ended session must log the user out locally as well: no login flag, an empty
            // token and the Account item back in the menu.
            Assert.False(Settings.IsLogin);
            Assert.Empty(Settings.Token);
            Assert.Contains(Account, Phone.MenuTitles());
        }

        [Fact]
        public void LogoutClearsTheSessionAndShowsTheSearchPageWithTheLoggedOutMenu()
        {
            Phone.Start();
            SignUp(NewEmail(), "secret1");

            LogOut();
            Assert.False(Settings.IsLogin);
            Assert.Empty(Settings.Token);
            // After logout the VIP status is still 2, but its name becomes the BecomeVIP text
            // instead of the service's status name.
            Assert.Equal(new object[] { 2, AppResources.BecomeVIP }, new object[] { Settings.VIPStatus, Settings.VIPStatusName });
            var titles = Phone.MenuTitles();
            Assert.Contains(Account, titles);
            Assert.Contains(AppResources.ForgotPassword, titles);
            Assert.DoesNotContain(AppResources.MyProfile, titles);
            Assert.DoesNotContain(AppResources.Logout, titles);
        }

        [Fact]
        public void VipSignupAsksForTheReferenceNumberAndSignsUpWithIt()
        {
            StartVip();
            var page = OpenSignup();
            Assert.Equal(AppResources.VIPNewUser, page.Title);
            var picker = Phone.Field<Picker>(page, "CountryAreaCodePicker");
            // The area-code picker sits two levels inside the row whose visibility is checked. In
            // the VIP edition that row must be shown.
            Assert.True(Phone.Run(() => ((View)picker.Parent.Parent).IsVisible));
            // a VIP member signs up without passwords
            Fill(page, SignupEntries, "Vic", "Ip", "5551234567", "12345678901", NewEmail());
            // The picker's first selection is made by the app. It shows the country name cut short
            // before the code.
            Phone.WaitFor(() => picker.SelectedIndex >= 0, "the area codes");
            Assert.Equal("(Deutschlan..) +49", Phone.Run(() => picker.SelectedItem));
            // The UK code is picked by its text, and its +44 must later be stored in front of the
            // typed telephone number.
            Phone.Pick(picker, Phone.Run(() => picker.Items.IndexOf("(United Kin..) +44")));
            // Without a reference number the VIP sign-up is refused as missing a required field.
            Assert.Equal(AppResources.RequiredMessage, ClickAndWaitForAlert(Phone.Button(page, AppResources.Signup)).Message);

            Phone.Type(Phone.Field<Entry>(page, "ReferenceCodeEntry"), "REF-123");
            Phone.Click(Phone.Button(page, AppResources.Signup));
            Phone.Top<FindVehiclePage>();
            Phone.WaitFor(() => Settings.IsLogin, "the login");
            // A VIP sign-up with a reference number gets status 1, waiting for approval, instead
            // of the 2 an ordinary member gets.
            Assert.Equal(new object[] { 1, "Waiting for approval" }, Phone.Run(() => new object[] { Settings.VIPStatus, Settings.VIPStatusName }));
            // The chosen area code +44 is stored in front of the typed number 5551234567.
            Assert.Equal("+445551234567", Member().Telephone);
        }

        [Fact]
        public void VipStatusPageShowsTheStatusAndLetsTheMemberChooseCountryAndLevel()
        {
            StartVip();
            SignUpVip();
            var search = Phone.Top<FindVehiclePage>();
            // The search page holds one VIPStatusView, whose VIPLabel shows the new member's
            // status.
            Assert.Equal("Waiting for approval", Phone.Run(() => Phone.Field<Label>(Phone.All<VIPStatusView>(search).Single(), "VIPLabel").Text));

            Phone.Menu(AppResources.MyProfile);
            var page = Phone.Top<StatusPage>();
            // The status label is the first Label on the page that has a gesture recognizer, which
            // is the one tapped below to change the level.
            var status = Phone.Run(() => Phone.All<Label>(page).First(l => l.GestureRecognizers.Count > 0));
            Phone.WaitFor(() => status.Text == "Waiting for approval", "the status");

            ChooseCountry(page, "United Kingdom");

            Phone.Tap(status);
            // The tap opens a CrossPageModal holding one ListView of Login items, the plan of
            // statuses the member can choose.
            var list = Phone.Run(() => Phone.All<ListView>(Phone.Top<CrossPageModal>()).Single());
            Phone.WaitFor(() => list.ItemsSource.Cast<Login>().Any(), "the status plan");
            // For a member waiting for approval, the plan lists only that status, so choosing it
            // must leave the label unchanged.
            Assert.Equal(new[] { "Waiting for approval" }, Phone.Run(() => list.ItemsSource.Cast<Login>().Select(p => p.VIPStatusName).ToArray()));
            Phone.TapRow(list, p => ((Login)p).VIPStatusId == "1");
            Phone.Top<StatusPage>();
            Assert.Equal("Waiting for approval", Phone.Run(() => status.Text));

            // shown again, one tap on its Menu button opens one menu
            Phone.Run(() => { page.SendDisappearing(); page.SendAppearing(); });
            // The popup stack, filtered to HomePageMaster, must hold exactly one menu after the
            // page has appeared twice.
            Phone.Click(Phone.Field<Button>(page, "MenuButton"));
            var menu = Phone.Top<HomePageMaster>();
            Assert.Single(Phone.Run(() => PopupNavigation.Instance.PopupStack.OfType<HomePageMaster>().ToList()));
            // a status page opened anew alone takes the country choice
            Phone.TapRow(Phone.All<ListView>(menu).First(), item => ((HomeMasterBinding)item).Title == AppResources.MyProfile);
            // The new status page is told apart from the first by reference. Choosing Nederland
            // there must leave United Kingdom as the only visible country in the first page's view
            // model.
            ChooseCountry(Phone.Top<StatusPage>(p => p != page), "Nederland");
            Assert.Equal("United Kingdom", Phone.Run(() => ((StatusPageViewModel)page.BindingContext).Countries.Single(c => c.IsVisible).Name));
        }

        [Fact]
        public void VipMenuOffersWhyVipAndTheStatusBannerLeadsToSignup()
        {
            Phone.Start();
            // WhyVIP is missing from the menu until Settings.IsVIP is set.
            Assert.DoesNotContain(AppResources.WhyVIP, Phone.MenuTitles());
            Phone.Run(() => Settings.IsVIP = true);
            Phone.Menu(AppResources.WhyVIP);
            var page = Phone.Top<WhyVIPPage>();
            // The why-VIP text is a bullet list, one point per line, that starts with the
            // no-credit-card point.
            Assert.StartsWith("• " + AppResources.NoCreditCard + "\n", Phone.Run(() => Phone.Field<Label>(page, "WhyVIPLabel").Text));

            var search = OpenVipSearch();
            // While logged out, the search page's status banner leads to the sign-up page.
            Phone.Tap(Phone.Run(() => Phone.All<VIPStatusView>(search).Single()));
            Phone.Top<SignupPage>();
        }

        [Fact]
        public void VipPromptOnSearchLeadsToSignupWhenLoggedOutAndToTheStatusPageForAMember()
        {
            Phone.Start();
            var email = NewEmail();
            SignUp(email, "secret1");
            LogOut();
            // keepSettings keeps what the sign-up and logout stored, so this member can log in
            // later in the VIP edition.
            var search = StartVip(keepSettings: true);

            ListCarsAndAcceptThePrompt(search);
            // The prompt is accepted while logged out, and that leads to sign-up.
            Phone.Top<SignupPage>();

            var login = OpenLogin();
            Fill(login, new[] { "EmailEntry", "PasswordEntry" }, email, "secret1");
            Phone.Click(Phone.Button(login, AppResources.Login));
            search = Phone.Top<FindVehiclePage>();
            // Waiting for status 2 makes sure the login's answer is stored before the prompt is
            // raised. A member who gets the same prompt is then sent to the status page instead.
            Phone.WaitFor(() => Settings.IsLogin && Settings.VIPStatus == 2, "the member's status");
            ListCarsAndAcceptThePrompt(search);
            Phone.Top<StatusPage>();
        }

        static string NewEmail() => "m" + Guid.NewGuid().ToString("N").Substring(0, 12) + "@example.com";

        // A VIP edition's start leaves Settings.IsVIP set; the search page is then opened anew from the menu.
        static FindVehiclePage StartVip(bool keepSettings = false)
        {
            // keepSettings is handed straight to Phone.Start.
            Phone.Start(keepSettings);
            Phone.Run(() => Settings.IsVIP = true);
            return OpenVipSearch();
        }

        static FindVehiclePage OpenVipSearch()
        {
            // Home from the menu builds a new search page. The old top page is remembered so that
            // Top waits for a different one, and waiting for the pickup places makes the new page
            // ready for picks.
            var before = Host.TopPage;
            Phone.Menu(AppResources.Home);
            var page = Phone.Top<FindVehiclePage>(p => p != before);
            Phone.WaitFor(() => Phone.Field<Picker>(page, "PickupCityPicker").ItemsSource?.Count > 0, "the places");
            return page;
        }

        static SignupPage OpenSignup()
        {
            // Answer is called before the menu tap, because the Account item asks whether to log
            // in or sign up. Signup chooses the sign-up page.
            Phone.Answer(AppResources.Signup);
            Phone.Menu(Account);
            var page = Phone.Top<SignupPage>();
            // The app chooses the area code itself, so a page with a selected code is one whose
            // data has arrived.
            Phone.WaitFor(() => Phone.Field<Picker>(page, "CountryAreaCodePicker").SelectedIndex >= 0, "the area codes");
            return page;
        }

        static LoginPage OpenLogin()
        {
            // Same route as OpenSignup, but the prepared answer chooses the login page.
            Phone.Answer(AppResources.Login);
            Phone.Menu(Account);
            return Phone.Top<LoginPage>();
        }

        static ProfilePage OpenProfile()
        {
            Phone.Menu(AppResources.MyProfile);
            var page = Phone.Top<ProfilePage>();
            // The e-mail entry fills only once the member's data has arrived, so a filled entry
            // marks the profile as ready to read or change.
            Phone.WaitFor(() => !string.IsNullOrEmpty(Phone.Field<Entry>(page, "EmailEntry").Text), "the member's data");
            return page;
        }

        static void SignUp(string email, string password)
        {
            var page = OpenSignup();
            Fill(page, SignupEntries, "Ann", "Lee", "5551234567", "12345678901", email, password, password);
            Phone.Click(Phone.Button(page, AppResources.Signup));
            Phone.Top<FindVehiclePage>();
            // Every caller can rely on a logged-in member afterwards, with Settings.Token set.
            Phone.WaitFor(() => Settings.IsLogin, "the login after sign-up");
        }

        static void LogOut()
        {
            var before = Host.TopPage;
            Phone.Menu(AppResources.Logout);
            // Logout shows a new search page, so Top must wait for one other than the page on top
            // before the tap.
            Phone.Top<FindVehiclePage>(p => p != before);
        }

        static void SignUpVip()
        {
            var page = OpenSignup();
            // Unlike the VIP sign-up test above, this fills both passwords as well as the
            // reference number.
            Fill(page, SignupEntries, "Vic", "Ip", "5551234567", "12345678901", NewEmail(), "secret1", "secret1");
            Phone.Type(Phone.Field<Entry>(page, "ReferenceCodeEntry"), "REF-123");
            Phone.Click(Phone.Button(page, AppResources.Signup));
            Phone.Top<FindVehiclePage>();
            Phone.WaitFor(() => Settings.IsLogin, "the login after sign-up");
        }

        /// <summary>Taps the status page's country, picks the country in the popup and waits for the page to show it alone.</summary>
        static void ChooseCountry(StatusPage page, string name)
        {
            // The country row is the first StackLayout on the page that has a gesture recognizer.
            var country = Phone.Run(() => Phone.All<StackLayout>(page).First(s => s.GestureRecognizers.Count > 0));
            // The tap waits until the view model holds four countries, so the popup is not opened
            // before they are loaded.
            Phone.WaitFor(() => ((StatusPageViewModel)page.BindingContext).Countries.Count == 4, "the countries");
            Phone.Tap(country);
            var list = Phone.Run(() => Phone.All<ListView>(Phone.Top<CrossPageModal>()).Single());
            // The country is picked by its name in the CountryInfo rows of the popup's one
            // ListView.
            Phone.TapRow(list, c => ((CountryInfo)c).CountryName == name);
            Phone.Top<StatusPage>();
            // The choice has taken effect only when the chosen name is the one visible country.
            // SequenceEqual against a one-item array checks both the count and the name.
            Phone.WaitFor(() => ((StatusPageViewModel)page.BindingContext).Countries.Where(c => c.IsVisible).Select(c => c.Name).SequenceEqual(new[] { name }), "the chosen country");
        }

        static void ListCarsAndAcceptThePrompt(FindVehiclePage page)
        {
            Phone.WaitFor(() => Phone.Field<Picker>(page, "PickupCityPicker").ItemsSource?.Count > 0, "the places");
            // The first pickup place is chosen, and Answer(true) is prepared so that the VIP
            // prompt raised by listing the cars is accepted.
            Phone.Pick(Phone.Field<Picker>(page, "PickupCityPicker"), 0);
            Phone.Answer(true);
            var alert = ClickAndWaitForAlert(Phone.Button(page, AppResources.ListTheCars));
            // The alert returned is that prompt itself, whose message is the VIPMessage text.
            Assert.Equal(AppResources.VIPMessage, alert.Message);
        }

        /// <summary>
        /// Texts are matched to entries by index. A null text leaves its entry as it is, and
        /// entries past the last text are never touched, so Fill(page, SignupEntries, "a", "b")
        /// types into NameEntry and SurnameEntry only. More texts than entries would throw
        /// IndexOutOfRangeException.
        /// </summary>
        static void Fill(Page page, string[] entries, params string[] texts)
        {
            for (int i = 0; i < texts.Length; i++)
                if (texts[i] != null)
                    Phone.Type(Phone.Field<Entry>(page, entries[i]), texts[i]);
        }

        static HostDialog ClickAndWaitForAlert(Button button)
        {
            // The count is taken before the click, so Phone.Dialog(after) gives the first dialog
            // shown after it and not an older one.
            var after = Host.Dialogs.Count;
            Phone.Click(button);
            return Phone.Dialog(after);
        }


        // The member as the service answers GET_LOGIN for the stored token.
        static Login Member() => Task.Run(() => new ServiceManager().Login(new GetLoginRequest { Token = Settings.Token, Language = "en" })).Result;
    }
}
