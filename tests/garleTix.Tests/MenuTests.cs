using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.ViewModels;
using garleTix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace garleTix.Tests
{
    public class MenuTests
    {
        static int _bookings;
        static string LoginSignup => $"{AppResources.Login} | {AppResources.Signup}";

        [Fact]
        public void MenuOpensEveryEntrysPageLoggedOut()
        {
            var first = Phone.Start();
            Assert.Equal(new[] { AppResources.Home, AppResources.SelectLanguage, AppResources.SelectCurrency, LoginSignup, AppResources.SearchReservation, AppResources.Contact }, MenuTitles());

            Phone.Menu(AppResources.SearchReservation);
            Phone.Top<SearchReservationPage>();
            Phone.Menu(AppResources.Contact);
            Phone.Top<ContactPage>();
            Phone.Menu(AppResources.Home);
            Assert.NotSame(first, Phone.Top<FindVehiclePage>());
            Phone.Answer(AppResources.Login);
            Phone.Menu(LoginSignup);
            Phone.Top<LoginPage>();
            Phone.Answer(AppResources.Signup);
            Phone.Menu(LoginSignup);
            Phone.Top<SignupPage>();

            int shown = Host.Dialogs.Count;
            Phone.Menu(AppResources.SelectLanguage);
            Assert.Equal(AppResources.SelectLanguage, Phone.Dialog(shown).Title);
            Phone.Menu(AppResources.SelectCurrency);
            Assert.Equal(AppResources.SelectCurrency, Phone.Dialog(shown + 1).Title);
            Phone.Top<SignupPage>();
        }

        [Fact]
        public void MenuOpensEveryEntrysPageLoggedInAndAfterLogout()
        {
            Phone.Start();
            LogIn();
            Assert.Equal(new[] { AppResources.Home, AppResources.SelectLanguage, AppResources.SelectCurrency, AppResources.MyReservations, AppResources.MyProfile, AppResources.SearchReservation, AppResources.Contact, AppResources.Logout }, MenuTitles());

            Phone.Menu(AppResources.MyReservations);
            Phone.Top<MyReservationsPage>();
            Phone.Menu(AppResources.MyProfile);
            Phone.Top<ProfilePage>();
            Phone.Menu(AppResources.SearchReservation);
            Phone.Top<SearchReservationPage>();
            Phone.Menu(AppResources.Contact);
            Phone.Top<ContactPage>();
            Phone.Menu(AppResources.Home);
            Phone.Top<FindVehiclePage>();
            Phone.Menu(AppResources.Logout);
            Phone.Top<FindVehiclePage>(p => !Settings.IsLogin);
            Assert.Equal("", Settings.Token);

            Assert.Equal(new[] { AppResources.Home, AppResources.SelectLanguage, AppResources.SelectCurrency, LoginSignup, AppResources.ForgotPassword, AppResources.SearchReservation, AppResources.Contact }, MenuTitles());
            Phone.Menu(AppResources.ForgotPassword);
            Phone.Top<ForgotPasswordPage>();
        }

        [Fact]
        public void MyReservationsListsTheMembersReservationsAndATapOpensOne()
        {
            Phone.Start();
            string token = LogIn();
            string mine = Book(token);
            Book(null);

            Phone.Menu(AppResources.MyReservations);
            var page = Phone.Top<MyReservationsPage>(p => ((MyReservationsPageViewModel)p.BindingContext).BookingFound != null);
            var list = Phone.All<ListView>(page).First();
            var rows = Phone.Run(() => list.ItemsSource.Cast<MyReservationsBinding>().ToList());
            var row = Assert.Single(rows);
            Assert.Equal(mine, row.ReservationNo);
            Assert.Equal(new[] { "Fiat Egea or similar", "Istanbul Airport", "Istanbul Şişli Office" }, new[] { row.VehicleName, row.PickupLocationName, row.ReturnLocationName });
            Assert.EndsWith(" EUR", row.TotalPriceWithType);
            Assert.Equal($"{AppResources.MyReservations} (1)", Phone.Run(() => ((Label)Phone.All<Label>((Element)list.Header).Last()).Text));

            Phone.TapRow(list, r => ((MyReservationsBinding)r).ReservationNo == mine);
            var view = Phone.Top<ViewReservationPage>();
            Assert.Contains(Rows(view), f => f.FieldName == AppResources.ReservationNo && f.Variable == mine);
        }

        [Fact]
        public void MyReservationsWithAnEndedSessionShowsTheServicesMessage()
        {
            Phone.Start();
            LogIn();
            Settings.Token = "ended";
            int shown = Host.Dialogs.Count;

            Phone.Menu(AppResources.MyReservations);

            Assert.Equal("Your session has ended; please log in again.", Phone.Dialog(shown).Message);
            Assert.Empty(((MyReservationsPageViewModel)Phone.Top<MyReservationsPage>().BindingContext).List);
        }

        [Fact]
        public void SearchReservationIgnoresAnEmptyNumberTellsAnUnknownOneAndShowsAStoredOne()
        {
            Phone.Start();
            string number = Book(null);
            Phone.Menu(AppResources.SearchReservation);
            var page = Phone.Top<SearchReservationPage>();
            var entry = Phone.Field<Entry>(page, "ReservationNoEntry");
            int shown = Host.Dialogs.Count;

            Phone.Type(entry, "   ");
            Phone.Click(Phone.Button(page, AppResources.Search));
            Phone.Type(entry, "GT0000000000");
            Phone.Click(Phone.Button(page, AppResources.Search));
            var dialog = Phone.Dialog(shown);
            Phone.Top<SearchReservationPage>();
            Phone.Type(entry, "  " + number + " ");
            Phone.Click(Phone.Button(page, AppResources.Search));

            var view = Phone.Top<ViewReservationPage>();
            Assert.Equal(new[] { AppResources.NotFound, AppResources.NotFoundReservationMessage }, new[] { dialog.Title, dialog.Message });
            Assert.Equal(shown + 1, Host.Dialogs.Count);
            Assert.Contains(Rows(view), f => f.FieldName == AppResources.ReservationNo && f.Variable == number);
            var sections = Sections(view);
            Assert.False(Phone.Run(() => sections[1].IsVisible));
            Assert.Equal(7, Phone.Run(() => sections.Count(s => s.IsVisible)));
        }

        [Fact]
        public void ViewReservationShowsItsSectionsOpensThePdfAndCloses()
        {
            Phone.Start();
            string number = Book(null, company: true);
            var view = SearchFor(number);

            var vm = (ViewReservationPageViewModel)view.BindingContext;
            Assert.Equal("Ada", vm.PersonalInformationsList.Single(f => f.FieldName == AppResources.Name).Variable);
            Assert.Equal("Lovelace Ltd", vm.BillInformationsList.Single(f => f.FieldName == AppResources.CompanyName).Variable);
            Assert.Equal("3 " + AppResources.DayOrDays, vm.ReservationSummaryList.Single(f => f.FieldName == AppResources.RentalDuration).Variable);
            Assert.Equal("Baby seat x1", vm.ExtrasInsurancesList.Single().Variable);
            Assert.NotEmpty(vm.IncludingServicesList.Single().Variable);
            Assert.Equal("Pay on delivery", vm.PriceInformationsList.Single(f => f.FieldName == AppResources.PaymentType).Variable);
            Assert.Equal("Confirmed", vm.ReservationStatusList.Single().Variable);
            Assert.Equal(8, Phone.Run(() => Sections(view).Count(s => s.IsVisible)));

            var pdf = Phone.Run(() => Phone.All<Label>(view).Single(l => l.Text == AppResources.ViewPdf));
            Phone.Tap(pdf);
            Assert.Equal(Phone.Service.BaseUrl + "voucher/" + number, Host.OpenedUris.Last().ToString());

            var close = Phone.Run(() => Phone.All<Label>(view).Single(l => l.Text == AppResources.Close));
            Phone.Tap((View)close.Parent);
            Phone.Top<SearchReservationPage>();
        }

        // Shared steps

        /// <summary>Signs a member up through the app's ServiceManager (the account job's path) and logs in on the login page.</summary>
        static string LogIn()
        {
            string email = $"menu-{Guid.NewGuid():N}@example.test", password = "secret1";
            var signup = new ServiceManager().Signup(new LoginCreateRequest { Language = "en", Name = "Ada", Surname = "Lovelace", Email = email, Telephone = "5551234567", Password = password }).Result;
            Assert.Equal("0", signup.ReturnCode);
            Phone.Answer(AppResources.Login);
            Phone.Menu(LoginSignup);
            var login = Phone.Top<LoginPage>();
            Phone.Type(Phone.Field<Entry>(login, "EmailEntry"), email);
            Phone.Type(Phone.Field<Entry>(login, "PasswordEntry"), password);
            Phone.Click(Phone.Button(login, AppResources.Login));
            Phone.Top<FindVehiclePage>(p => Settings.IsLogin);
            return Settings.Token;
        }

        /// <summary>A pay-on-delivery booking through the app's ServiceManager (the booking job's path), on dates no other test takes.</summary>
        static string Book(string token, bool company = false)
        {
            var from = DateTime.Today.AddDays(300 + 7 * Interlocked.Increment(ref _bookings));
            var post = new ServiceManager().PostReservation(new ReservationPostRequest
            {
                Language = "en", Currency = "EUR", PickupLocationId = "40", ReturnLocationId = "42", PickupDate = from, ReturnDate = from.AddDays(3),
                PickupTime = TimeSpan.FromHours(10), ReturnTime = TimeSpan.FromHours(10), VendorId = "12", VehicleId = "101", ExtraIdList = "5-1",
                CustomerInstutionTypeNo = company ? "1" : "0", CustomerName = "Ada", CustomerSurname = "Lovelace", CustomerTelephone = "5551234567",
                CustomerEmail = "ada@example.test", CompanyTitle = company ? "Lovelace Ltd" : "", SendMail = true, Param9Value = token
            }).Result;
            Assert.Equal("0", post.ReturnCode);
            return post.Reservation[0].RESERVATIONNO;
        }

        static ViewReservationPage SearchFor(string number)
        {
            Phone.Menu(AppResources.SearchReservation);
            var page = Phone.Top<SearchReservationPage>();
            Phone.Type(Phone.Field<Entry>(page, "ReservationNoEntry"), number);
            Phone.Click(Phone.Button(page, AppResources.Search));
            return Phone.Top<ViewReservationPage>();
        }

        /// <summary>The popup's section cards, in order (the billing card second).</summary>
        static List<StackLayout> Sections(ViewReservationPage view) =>
            Phone.Run(() => Phone.All<StackLayout>(view).Where(s => s.Parent is StackLayout p && p.Parent is ScrollView).ToList());

        static List<ViewReservationBinding> Rows(ViewReservationPage view) => Phone.Run(() =>
        {
            var vm = (ViewReservationPageViewModel)view.BindingContext;
            return vm.PersonalInformationsList.Concat(vm.ReservationSummaryList).Concat(vm.ReservationSummaryContinueList).ToList();
        });

        /// <summary>Opens the side menu, reads its entries and closes it by tapping beside it.</summary>
        static string[] MenuTitles()
        {
            Phone.Run(() => ((IMenuItemController)Host.TopPage.ToolbarItems.First(t => t.Text == AppResources.Menu)).Activate());
            var menu = Phone.Top<HomePageMaster>();
            var titles = Phone.Run(() => Phone.All<ListView>(menu).First().ItemsSource.Cast<HomeMasterBinding>().Select(m => m.Title).ToArray());
            Phone.Tap(Phone.Run(() => Phone.All<ContentView>(menu).First(v => v.GestureRecognizers.Count > 0)));
            Phone.WaitFor(() => !(Host.TopPage is HomePageMaster), "the menu to close");
            return titles;
        }
    }
}
