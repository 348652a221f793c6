/*
 * End-to-end xUnit tests drive the app's side menu and the pages it opens, through the Phone and
 * Host helpers, both logged out and logged in. Each test starts the app with Phone.Start, acts
 * through menu entries, taps, typed text and answers queued for dialogs, and then checks the top
 * page, the dialogs and the URIs that were opened. Reservations and accounts are created
 * beforehand through ServiceManager, so the pages under test have real data to show. Settings,
 * App.Company and the cultures are static state shared between tests, and KeepCulture restores the
 * cultures a test changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Provider;
using garleTix.Resx;
using garleTix.ViewModels;
using garleTix.Views;
using garleTix.Views.CustomView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace garleTix.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Counter shared by all tests and bumped atomically in Book, so each booking gets its own
        /// pickup week even when tests run in parallel.
        /// </summary>
        static int _bookings;
        /// <summary>
        /// The single menu entry title shown while logged out, built from both resources with " | "
        /// between them, so it matches the menu text exactly.
        /// </summary>
        static string LoginSignup => $"{AppResources.Login} | {AppResources.Signup}";

        [Fact]
        public void MenuOpensEveryEntrysPageLoggedOut()
        {
            // Keeps the first search page so the test can later prove that Home opened a new
            // instance rather than returning this one.
            var first = Phone.Start();
            Assert.Equal(new[] { AppResources.Home, AppResources.SelectLanguage, AppResources.SelectCurrency, LoginSignup, AppResources.SearchReservation, AppResources.Contact }, Phone.MenuTitles());

            Phone.Menu(AppResources.SearchReservation);
            Phone.Top<SearchReservationPage>();
            Phone.Menu(AppResources.Contact);
            Phone.Top<ContactPage>();
            Phone.Menu(AppResources.Home);
            Assert.NotSame(first, Phone.Top<FindVehiclePage>());
            // The answer is queued before the menu tap, because the LoginSignup entry raises a
            // choice dialog and the answer picks Login here and Signup below.
            Phone.Answer(AppResources.Login);
            Phone.Menu(LoginSignup);
            Phone.Top<LoginPage>();
            Phone.Answer(AppResources.Signup);
            Phone.Menu(LoginSignup);
            Phone.Top<SignupPage>();

            // The dialog count is taken before the two dialogs open, so they can be found at
            // indexes shown and shown + 1.
            int shown = Host.Dialogs.Count;
            Phone.Menu(AppResources.SelectLanguage);
            Assert.Equal(AppResources.SelectLanguage, Phone.Dialog(shown).Title);
            Phone.Menu(AppResources.SelectCurrency);
            Assert.Equal(AppResources.SelectCurrency, Phone.Dialog(shown + 1).Title);
            // Neither dialog changes the page underneath: SignupPage is still on top after both.
            Phone.Top<SignupPage>();
        }

        [Fact]
        public void MenuOpensEveryEntrysPageLoggedInAndAfterLogout()
        {
            Phone.Start();
            LogIn();
            // Once logged in, the menu shows eight entries, adding MyReservations, MyProfile and
            // Logout and dropping LoginSignup.
            Assert.Equal(new[] { AppResources.Home, AppResources.SelectLanguage, AppResources.SelectCurrency, AppResources.MyReservations, AppResources.MyProfile, AppResources.SearchReservation, AppResources.Contact, AppResources.Logout }, Phone.MenuTitles());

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
            // Waits until logout has cleared Settings.IsLogin; the app then shows FindVehiclePage
            // and empties the stored token.
            Phone.Top<FindVehiclePage>(p => !Settings.IsLogin);
            Assert.Equal("", Settings.Token);

            // After logout the menu has ForgotPassword among its entries, and the test opens it
            // next.
            Assert.Equal(new[] { AppResources.Home, AppResources.SelectLanguage, AppResources.SelectCurrency, LoginSignup, AppResources.ForgotPassword, AppResources.SearchReservation, AppResources.Contact }, Phone.MenuTitles());
            Phone.Menu(AppResources.ForgotPassword);
            Phone.Top<ForgotPasswordPage>();
        }

        [Fact]
        public void MyReservationsListsTheMembersReservationsAndATapOpensOne()
        {
            Phone.Start();
            string token = LogIn();
            string mine = Book(token);
            // The second booking carries no member token, so it must not appear in the member's
            // list; Assert.Single below relies on this.
            Book(null);

            Phone.Menu(AppResources.MyReservations);
            // Waits until the view model has loaded, which is shown by BookingFound no longer
            // being null.
            var page = Phone.Top<MyReservationsPage>(p => ((MyReservationsPageViewModel)p.BindingContext).BookingFound != null);
            var list = Phone.All<ListView>(page).First();
            // The list's items are read inside Phone.Run, like the other reads of view state in
            // these tests.
            var rows = Phone.Run(() => list.ItemsSource.Cast<MyReservationsBinding>().ToList());
            var row = Assert.Single(rows);
            Assert.Equal(mine, row.ReservationNo);
            Assert.Equal(new[] { "Fiat Egea or similar", "Istanbul Airport", "Istanbul Şişli Office" }, new[] { row.VehicleName, row.PickupLocationName, row.ReturnLocationName });
            Assert.EndsWith(" EUR", row.TotalPriceWithType);
            // The last label in the list header shows the count of reservations in brackets, here
            // 1.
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
            // Replacing the token makes the service reply with its session-ended message. The page
            // must show that message as is and leave its list empty.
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

            // A blank number must raise no dialog. The check at the end that only one dialog was
            // added proves it, because the unknown number below raises exactly one.
            Phone.Type(entry, "   ");
            Phone.Click(Phone.Button(page, AppResources.Search));
            Phone.Type(entry, "GT0000000000");
            Phone.Click(Phone.Button(page, AppResources.Search));
            var dialog = Phone.Dialog(shown);
            Phone.Top<SearchReservationPage>();
            // The found number is padded with spaces on both sides, so the search only succeeds if
            // the input is trimmed.
            Phone.Type(entry, "  " + number + " ");
            Phone.Click(Phone.Button(page, AppResources.Search));

            var view = Phone.Top<ViewReservationPage>();
            Assert.Equal(new[] { AppResources.NotFound, AppResources.NotFoundReservationMessage }, new[] { dialog.Title, dialog.Message });
            Assert.Equal(shown + 1, Host.Dialogs.Count);
            Assert.Contains(Rows(view), f => f.FieldName == AppResources.ReservationNo && f.Variable == number);
            var sections = Sections(view);
            // A private booking hides the second card, the billing one, which leaves seven cards
            // visible.
            Assert.False(Phone.Run(() => sections[1].IsVisible));
            Assert.Equal(7, Phone.Run(() => sections.Count(s => s.IsVisible)));
        }

        [Fact]
        public void ViewReservationShowsItsSectionsOpensThePdfAndCloses()
        {
            Phone.Start();
            // A company booking fills the billing card, so eight cards are visible below where the
            // private booking showed seven.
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
            // The PDF link is the service base URL followed by "voucher/" and the reservation
            // number.
            Assert.Equal(Phone.Service.BaseUrl + "voucher/" + number, Host.OpenedUris.Last().ToString());

            var close = Phone.Run(() => Phone.All<Label>(view).Single(l => l.Text == AppResources.Close));
            // The Close label's parent view is what gets tapped, and the popup then closes back to
            // the search page.
            Phone.Tap((View)close.Parent);
            Phone.Top<SearchReservationPage>();

            // a reservation without a PDF link: its row does nothing
            var reservation = new ServiceManager().GetReservation(new ReservationRequest { Language = "en", ReservationNo = number }).Result;
            // The PDF URL is removed before the popup is pushed directly, so the test can check
            // that tapping the link opens nothing.
            reservation.ReservationInfo[0].PDFURL = null;
            Phone.Run(() => NavigationHelper.PushPopupAsync(new ViewReservationPage(reservation)));
            view = Phone.Top<ViewReservationPage>();
            int opened = Host.OpenedUris.Count;
            Phone.Tap(Phone.Run(() => Phone.All<Label>(view).Single(l => l.Text == AppResources.ViewPdf)));
            Assert.Equal(opened, Host.OpenedUris.Count);
        }

        [Fact]
        public void LanguageListsTheSettingsLanguagesAndRebuildsTheAppInTheChosenOne()
        {
            var first = Phone.Start();
            // Waits for the company settings to load. The test needs all three languages present
            // before it removes one.
            Phone.WaitFor(() => App.Company?.Information?.Languages.Count == 3, "the company settings");
            // After the language with id 1 is removed, the dialog should offer only the two
            // remaining languages and Cancel, in that order.
            Phone.Run(() => App.Company.Information.Languages.RemoveAll(l => l.LanguageId == 1));
            string[] offered = { AppResources.English, AppResources.German, AppResources.Cancel };
            int shown = Host.Dialogs.Count;
            // The using block restores the cultures even when an assertion fails, so later tests
            // keep the language they started with.
            using (KeepCulture())
            {
                Phone.Answer(AppResources.German);
                Phone.Menu(AppResources.SelectLanguage);

                // Choosing a language rebuilds the app, so a new search page different from the
                // first must come to the top.
                var page = Phone.Top<FindVehiclePage>(p => p != first);
                Assert.Equal(offered, Phone.Dialog(shown).Buttons);
                Assert.Equal("de-DE", Settings.SelectedLanguageISO);
                Assert.Equal("de-DE", AppResources.Culture.Name);
                Assert.Equal("Fahrzeuge anzeigen", Phone.Run(() => Phone.All<Button>(page).Single(b => b.Command != null).Text));
                // The places load after the rebuild, so the test waits for the picker to fill
                // before it reads the menu in German.
                Phone.WaitFor(() => Phone.Field<Picker>(page, "PickupCityPicker").ItemsSource?.Count > 0, "the places");
                Assert.Contains("Startseite", Phone.MenuTitles());
            }
        }

        [Fact]
        public void CurrencyIsStoredAndUpdatesTheSearchPageAndTheCarListPrices()
        {
            var search = Phone.Start();
            var cars = ListCars(search);
            // The first car's price is read before the currency change so it can be compared with
            // the price afterwards.
            double inLira = Phone.Run(() => cars.List[0].TotalPrice);

            Phone.Answer(AppResources.EuroWithSymbol);
            Phone.Menu(AppResources.SelectCurrency);

            // The test waits until the list has been refilled and the first price has changed,
            // because the list reloads after the currency switch.
            Phone.WaitFor(() => cars.List.Count > 0 && cars.List[0].TotalPrice != inLira, "the prices in euro");
            Assert.Equal("EUR", Settings.LastSelectedCurrency);
            Assert.Equal("EUR", Phone.Run(() => Phone.Field<Picker>(search, "CurrencyPicker").SelectedItem));
            // The euro price must equal the earlier price divided by 37.5, compared to one decimal
            // place.
            Assert.Equal(inLira / 37.5, Phone.Run(() => cars.List[0].TotalPrice), 1);
        }

        [Fact]
        public void CurrencyChangedOnTheExtrasPageRebindsItsTotalAndExtrasForTheBooking()
        {
            ListCars(Phone.Start());
            var extras = BookingTests.Choose(Phone.Top<CarListPage>(), 101);
            var vm = (ExtrasPageViewModel)extras.BindingContext;
            BookingTests.Select(extras, "Navigation device", 3600);

            Phone.Answer(AppResources.EuroWithSymbol);
            Phone.Menu(AppResources.SelectCurrency);

            // 3 days at 28 EUR, the navigation device 4 EUR a day
            Phone.WaitFor(() => Phone.Run(() => vm.ExtrasList.Any(e => e.ExtraName == "Navigation device" && e.Price == 4)), "the extras in euro");
            // 3 days × 28 = 84, the total before the extra is chosen again in the new currency.
            Assert.Equal(84, vm.TotalPrice);
            BookingTests.Select(extras, "Navigation device", 96);
            // 84 + 3 × 4 = 96: the device's three days are added, and the next page must carry
            // that total over.
            Assert.Equal(96, ((PersonalInformationAndPaymentPageViewModel)BookingTests.Next(extras).BindingContext).TotalPrice);
        }

        [Fact]
        public void CurrencyIsRefusedOnTheBookingPage()
        {
            var cars = ListCars(Phone.Start());
            var list = Phone.Run(() => Phone.All<ListView>(Host.TopPage).First());
            // Setting SelectedItem opens the extras page the same way a tap on the row would.
            Phone.Run(() => list.SelectedItem = cars.List[0]);
            var extras = Phone.Top<ExtrasPage>();
            var next = ((ExtrasPageViewModel)extras.BindingContext).NextCommand;
            // The view to tap is the one whose tap recognizer is bound to the view model's
            // NextCommand, found by comparing the command references.
            Phone.Tap(Phone.Run(() => Phone.All<View>(extras).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == next))));
            Phone.Top<PersonalInformationAndPaymentPage>();
            int shown = Host.Dialogs.Count;

            Phone.Answer(AppResources.EuroWithSymbol);
            Phone.Menu(AppResources.SelectCurrency);

            var dialog = Phone.Dialog(shown);
            Assert.Equal(new[] { AppResources.Error, AppResources.DoesNotChangeCurrencyMessage }, new[] { dialog.Title, dialog.Message });
            // Once the currency change is refused, the stored currency must stay TRY and the page
            // must stay where it was.
            Assert.Equal("TRY", Settings.LastSelectedCurrency);
            Phone.Top<PersonalInformationAndPaymentPage>();
        }

        [Fact]
        public void CallShowsTheAgentTelephoneDialsOnlyWhenConfirmedAndDoesNothingWithoutOne()
        {
            var call = ContactFrame(c => c.CallCommand);
            int shown = Host.Dialogs.Count;
            var output = Console.Out;
            var printed = new StringWriter();
            // Console output goes into a synchronized writer so that a line printed from another
            // thread is still captured; the finally block puts the old writer back for the other
            // tests.
            Console.SetOut(TextWriter.Synchronized(printed));
            try
            {
                // The first dialog is declined and the second confirmed, so exactly one dial line
                // should be printed.
                Phone.Answer(false);
                Phone.Tap(call);
                var dialog = Phone.Dialog(shown);
                // Each time, the test waits until App.CallToCenterIsExecuted has cleared before
                // making the next tap.
                Phone.WaitFor(() => !App.CallToCenterIsExecuted, "the call to end");
                Phone.Answer(true);
                Phone.Tap(call);
                Phone.Dialog(shown + 1);
                Phone.WaitFor(() => !App.CallToCenterIsExecuted, "the call to end");
                // With an empty agent telephone the third tap must add no dialog, so the total
                // stays at shown + 2.
                Phone.Run(() => App.Company.Information.AgentTelephone = "");
                Phone.Tap(call);

                Assert.Equal(AppResources.VehicleSupportLineTitle, dialog.Title);
                Assert.StartsWith("+90 212 555 01 00\n", dialog.Message);
                Assert.Equal(new[] { AppResources.Call, AppResources.Cancel }, dialog.Buttons);
                Assert.Equal(shown + 2, Host.Dialogs.Count);
                Assert.Equal(1, printed.ToString().Split('\n').Count(l => l.Trim() == "phone dialer: call +90 212 555 01 00"));
            }
            finally
            {
                Console.SetOut(output);
            }
        }

        [Fact]
        public void WhatsappButtonOpensTheVendorsNumberAndIsHiddenWithoutOne()
        {
            var search = Phone.Start();
            var whatsapp = Phone.Run(() => Phone.All<WhatsappView>(search).Single());
            // WhatsappView's Content is null at first, and the test waits for it to be filled
            // before it looks for the button.
            Phone.WaitFor(() => whatsapp.Content != null, "the WhatsApp button");

            Phone.Click(Phone.Run(() => Phone.All<FloatingActionButton>(whatsapp).Single()));

            Assert.Equal("https://api.whatsapp.com/send?phone=905320000000", Host.OpenedUris.Last().ToString());
            Phone.Run(() => App.Company.Information.DefaultVendorWhatsappTelephone = null);
            Phone.Menu(AppResources.SearchReservation);
            var page = Phone.Top<SearchReservationPage>();
            // With no vendor WhatsApp number, the WhatsappView on a page opened afterwards has no
            // content.
            Assert.Null(Phone.Run(() => Phone.All<WhatsappView>(page).Single().Content));
        }

        /// <summary>The contact page shows these links in VIP editions only; this edition hides them, so their bound taps are run.</summary>
        [Fact]
        public void ContactPageLinksOpenTheWebsiteAndWhatsapp()
        {
            var website = ContactFrame(c => c.GoWebsiteCommand);
            // The WhatsApp frame is found the same way ContactFrame does it, by matching the tap
            // command reference against the view model's command.
            var whatsapp = Phone.Run(() => Phone.All<CustomFrame>(Host.TopPage).Single(f => f.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == ((ContactPageViewModel)Host.TopPage.BindingContext).SendWhatsappMessageCommand)));

            Phone.Tap(website);
            Phone.Tap(whatsapp);

            // The last two opened URIs are compared in the order the frames were tapped.
            Assert.Equal(new[] { "https://www.brand16.example/", "https://api.whatsapp.com/send?phone=905320000000" }, Host.OpenedUris.Skip(Host.OpenedUris.Count - 2).Select(u => u.ToString()));
            Assert.Equal("https://www.brand16.example/", Phone.Run(() => Phone.All<Label>(website).Single().Text));
        }

        // Shared steps

        /// <summary>Signs a member up through the app's ServiceManager (the account job's path) and logs in on the login page.</summary>
        static string LogIn()
        {
            // The email contains a GUID in "N" format, 32 hex digits with no hyphens, so each run
            // signs up a new account.
            string email = $"menu-{Guid.NewGuid():N}@example.test", password = "secret1";
            var signup = new ServiceManager().Signup(new LoginCreateRequest { Language = "en", Name = "Ada", Surname = "Lovelace", Email = email, Telephone = "5551234567", Password = password }).Result;
            // The signup must return code "0" before the UI login is tried with the same email and
            // password.
            Assert.Equal("0", signup.ReturnCode);
            Phone.Answer(AppResources.Login);
            Phone.Menu(LoginSignup);
            var login = Phone.Top<LoginPage>();
            Phone.Type(Phone.Field<Entry>(login, "EmailEntry"), email);
            Phone.Type(Phone.Field<Entry>(login, "PasswordEntry"), password);
            Phone.Click(Phone.Button(login, AppResources.Login));
            // Waits until the login has set Settings.IsLogin; the token it stored is returned so
            // bookings can be tied to this member.
            Phone.Top<FindVehiclePage>(p => Settings.IsLogin);
            return Settings.Token;
        }

        /// <summary>A pay-on-delivery booking through the app's ServiceManager (the booking job's path), on dates no other test takes.</summary>
        static string Book(string token, bool company = false)
        {
            // Each call moves the pickup date one week further out: the first call gives 307 days
            // from today and the second 314, with the return date 3 days after pickup.
            var from = DateTime.Today.AddDays(300 + 7 * Interlocked.Increment(ref _bookings));
            var post = new ServiceManager().PostReservation(new ReservationPostRequest
            {
                Language = "en", Currency = "EUR", PickupLocationId = "40", ReturnLocationId = "42", PickupDate = from, ReturnDate = from.AddDays(3),
                PickupTime = TimeSpan.FromHours(10), ReturnTime = TimeSpan.FromHours(10), VendorId = "12", VehicleId = "101", ExtraIdList = "5-1",
                CustomerInstutionTypeNo = company ? "1" : "0", CustomerName = "Ada", CustomerSurname = "Lovelace", CustomerTelephone = "5551234567",
                CustomerEmail = "ada@example.test", CompanyTitle = company ? "Lovelace Ltd" : "", SendMail = true, Param9Value = token
            }).Result;
            Assert.Equal("0", post.ReturnCode);
            // The number of the first reservation in the reply is returned so it can be searched
            // for later.
            return post.Reservation[0].RESERVATIONNO;
        }

        static ViewReservationPage SearchFor(string number)
        {
            // Each call opens the search page through the menu, types the number, searches, and
            // then waits for the popup to show.
            Phone.Menu(AppResources.SearchReservation);
            var page = Phone.Top<SearchReservationPage>();
            Phone.Type(Phone.Field<Entry>(page, "ReservationNoEntry"), number);
            Phone.Click(Phone.Button(page, AppResources.Search));
            return Phone.Top<ViewReservationPage>();
        }

        /// <summary>The popup's section cards, in order (the billing card second).</summary>
        static List<StackLayout> Sections(ViewReservationPage view) =>
            Phone.Run(() => Phone.All<StackLayout>(view).Where(s => s.Parent is StackLayout p && p.Parent is ScrollView).ToList());

        /// <summary>
        /// The fields of the personal, summary and summary-continued lists are joined into one list
        /// so that a test can look for the ReservationNo row whichever list holds it.
        /// </summary>
        static List<ViewReservationBinding> Rows(ViewReservationPage view) => Phone.Run(() =>
        {
            var vm = (ViewReservationPageViewModel)view.BindingContext;
            return vm.PersonalInformationsList.Concat(vm.ReservationSummaryList).Concat(vm.ReservationSummaryContinueList).ToList();
        });

        /// <summary>Picks the first place, runs "List cars" and waits for the car list's first cars.</summary>
        static CarListPageViewModel ListCars(FindVehiclePage search)
        {
            // Picking index 0 selects the first place; the method then waits until the car list
            // has at least one car before returning its view model.
            Phone.Pick(Phone.Field<Picker>(search, "PickupCityPicker"), 0);
            Phone.Click(Phone.Button(search, AppResources.ListTheCars));
            return (CarListPageViewModel)Phone.Top<CarListPage>(p => ((CarListPageViewModel)p.BindingContext).List.Count > 0).BindingContext;
        }

        /// <summary>Starts the app, opens the contact page from the menu and returns its frame whose tap runs the command.</summary>
        static CustomFrame ContactFrame(Func<ContactPageViewModel, System.Windows.Input.ICommand> command)
        {
            Phone.Start();
            // The test waits for the company settings to load, because the contact page builds its
            // frames from them.
            Phone.WaitFor(() => App.Company?.Information != null, "the company settings");
            Phone.Menu(AppResources.Contact);
            var page = Phone.Top<ContactPage>();
            var wanted = command((ContactPageViewModel)page.BindingContext);
            // Returns the first frame whose tap recognizer carries the wanted command, compared by
            // reference.
            return Phone.Run(() => Phone.All<CustomFrame>(page).First(f => f.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == wanted)));
        }

        /// <summary>Puts the cultures back after a test that switches the app's language.</summary>
        static IDisposable KeepCulture()
        {
            // Takes five culture values, the resource culture, the current and default thread
            // cultures and their UI counterparts, so that all of them can be set back.
            var kept = Phone.Run(() => new[] { AppResources.Culture, CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture, CultureInfo.DefaultThreadCurrentCulture, CultureInfo.DefaultThreadCurrentUICulture });
            return new Restore(() => Phone.Run(() =>
            {
                AppResources.Culture = kept[0];
                CultureInfo.CurrentCulture = kept[1];
                CultureInfo.CurrentUICulture = kept[2];
                CultureInfo.DefaultThreadCurrentCulture = kept[3];
                CultureInfo.DefaultThreadCurrentUICulture = kept[4];
            }));
        }

        /// <summary>
        /// Runs the action given to it each time Dispose is called, which lets a using block
        /// restore the cultures when it exits.
        /// </summary>
        sealed class Restore : IDisposable
        {
            readonly Action _undo;
            public Restore(Action undo) { _undo = undo; }
            public void Dispose() => _undo();
        }

    }
}
