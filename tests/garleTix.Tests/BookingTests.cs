/*
 * These tests drive the booking flow, from the search page through the car list, extras, payment
 * page, summary, contract and coupon, to a stored booking. Each test starts the app and reaches
 * its page through helpers that chain: Booking runs ListCars, Choose, an optional Select of baby
 * seats and Next, and hands back the payment page, and Pay carries a card payment up to the alert
 * that ends it. View models are read through Vm and private fields through Phone.Field, so the
 * assertions cover both what the pages show and the data the app hands to the next step. Prices
 * are in TRY unless the currency is changed, and each expected total is built from the same sums
 * the comments next to it trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AiForms.Layouts;
using garleTix.Custom;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.ViewModels;
using garleTix.ViewModels.Popup;
using garleTix.Views;
using garleTix.Views.Popup;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using R = garleTix.Resx.AppResources;

namespace garleTix.Tests
{
    /// <summary>The booking jobs J1-J7: search, car list, extras, summary, contract, coupon, booking.</summary>
    public class BookingTests
    {
        [Fact]
        public void SearchOpensTheCarListForThePlacesDatesTimesAndCurrencyChosenAndRemembersThem()
        {
            var page = Phone.Start();
            var vm = Vm<FindVehiclePageViewModel>(page);
            var crashes = new List<Exception>();
            // An unfilled search is clicked first: nothing may crash, and the search page must
            // stay on top.
            EventHandler<Exception> crashed = (s, e) => crashes.Add(e);
            Host.Crashed += crashed;
            Phone.Click(Phone.Button(page, R.ListTheCars));
            // The empty Phone.Run is issued before the handler is removed, so the crash check
            // covers everything up to that call.
            Phone.Run(() => { });
            Host.Crashed -= crashed;
            Assert.Empty(crashes);
            Assert.Same(page, Host.TopPage);

            var day = DateTime.Today.AddDays(10);
            // Picker indexes 3 and 4 select the places the request must name below: Antalya
            // Airport and Antalya City Office.
            Phone.Pick(Phone.Field<Picker>(page, "PickupCityPicker"), 3);
            Phone.Pick(Phone.Field<Picker>(page, "ReturnCityPicker"), 4);
            Phone.Run(() => Phone.Field<DatePicker>(page, "PickupDatePicker").Date = day);
            Phone.Run(() => Phone.Field<DatePicker>(page, "ReturnDatePicker").Date = day.AddDays(4));
            PickTime(page, vm.PickupTimeSelectedCommand, 9, 30);
            PickTime(page, vm.ReturnTimeSelectedCommand, 18, 0);
            Phone.Pick(Phone.Field<Picker>(page, "CurrencyPicker"), 1);
            // The chosen times are shown on labels as hh:mm.
            Assert.Equal(("09:30", "18:00"), Phone.Run(() => (Phone.Field<Label>(page, "PickupTimePicker").Text, Phone.Field<Label>(page, "ReturnTimePicker").Text)));
            Phone.Click(Phone.Button(page, R.ListTheCars));

            var list = Phone.Top<CarListPage>(p => Vm<CarListPageViewModel>(p).List.Count > 0);
            // The request the list page was given is read from its private field, to check exactly
            // what the search handed on.
            var request = Phone.Field<VehicleRequest>(Vm<CarListPageViewModel>(list), "_vehicleRequest");
            Assert.Equal(("Antalya Airport", "Antalya City Office", "USD"), (request.PickupLocation.LOCATIONNAME, request.ReturnLocation.LOCATIONNAME, request.Currency));
            // 9:30 becomes 9.5 hours added to the pickup day, and 18:00 becomes 18 hours added to
            // the return day.
            Assert.Equal((day.AddHours(9.5), day.AddDays(4).AddHours(18)), (request.PickupDate, request.ReturnDate));
            var cars = Vm<CarListPageViewModel>(list).List;
            // The order of these names is the order of the list itself, as the service returns it
            // for these dates.
            Assert.Equal(new[] { "Fiat Egea or similar", "Renault Clio or similar", "Dacia Duster 4x4 or similar", "Ford Tourneo Custom or similar" }, cars.Select(c => c.VehicleName));
            // 5 days (4 days 8.5 hours) at 28 EUR = 30.24 USD a day, plus the one-way fee of 40 EUR = 43.20 USD
            Assert.Equal((30.24, 194.4, 43.2), (cars[0].DailyPrice, cars[0].TotalPrice, cars[0].OneWayFee));
            var view = Phone.Field<ListView>(list, "CarsListView");
            // The first row must show the one-way fee with two decimals, as 43.20 USD.
            Assert.True(Shows(((ViewCell)Cell(view, 0)).View, $"{R.OneWayFee}: {43.2:F} USD"));

            // A second start with kept settings must restore every choice: place index 3, currency
            // index 1, both dates and both times.
            var again = Phone.Start(keepSettings: true);
            var remembered = Vm<FindVehiclePageViewModel>(again);
            Assert.Equal((3, 1), Phone.Run(() => (Phone.Field<Picker>(again, "PickupCityPicker").SelectedIndex, Phone.Field<Picker>(again, "CurrencyPicker").SelectedIndex)));
            Assert.Equal((day, day.AddDays(4), new TimeSpan(9, 30, 0), new TimeSpan(18, 0, 0)),
                (remembered.PickupDate, remembered.ReturnDate, remembered.PickupTime, remembered.ReturnTime));
        }

        [Fact]
        public void CarListPagesFiltersShowsPicturesAndOpensTheChosenCarsExtras()
        {
            var list = ListCars(Phone.Start(), 0);
            var vm = Vm<CarListPageViewModel>(list);
            var view = Phone.Field<ListView>(list, "CarsListView");
            Assert.Equal(new[] { 101, 102, 103, 104, 106 }, Ids(vm));
            // Three days at 1080 give 3240. The pay-now price 3078 is 95 % of that.
            Assert.Equal((1080.0, 3240.0, 3078.0), (vm.List[1].DailyPrice, vm.List[1].TotalPrice, vm.List[1].TotalPricePayNow));
            // Raising the appearing event for the row at index 4, the last of the five, loads the
            // next page of cars, which adds 107.
            Phone.Run(() => view.SendCellAppearing(Cell(view, 4)));
            Assert.Equal(new[] { 101, 102, 103, 104, 106, 107 }, Ids(vm));

            Filter(list, "Automatic");
            // Automatic leaves 102 to 104. After Hybrid is also tapped, only 103 remains.
            Assert.Equal(new[] { 102, 103, 104 }, Ids(vm));
            Filter(list, "Hybrid");
            Assert.Equal(new[] { 103 }, Ids(vm));

            // Row 0 now holds car 103. Its picture is the first Image in the row with a gesture
            // recognizer.
            var picture = Phone.Run(() => Phone.All<Image>(((ViewCell)Cell(view, 0)).View).First(i => i.GestureRecognizers.Count > 0));
            Phone.Tap(picture);
            var media = Phone.Top<ViewMediaPage>();
            // The media page must load the picture from the service's base address plus
            // images/103.png.
            Assert.Equal(new Uri(Phone.Service.BaseUrl + "images/103.png"), ((UriImageSource)Vm<ViewMediaPageViewModel>(media).Image).Uri);
            TapFor(media, Vm<ViewMediaPageViewModel>(media).CancelCommand);

            var extras = Choose(Phone.Top<CarListPage>(), 103);
            // The extras page lists the car's included services under their rental condition
            // names.
            Assert.Equal(new[] { "1000 km per rental", "Collision damage waiver" }, Vm<ExtrasPageViewModel>(extras).IncludingServicesList.Select(c => c.RENTALCONDITIONNAME));
        }

        [Fact]
        public void ExtrasChangeTheTotalByPriceQuantityAndDaysAndGoWithTheBooking()
        {
            var extras = Choose(ListCars(Phone.Start(), 0), 102);
            var vm = Vm<ExtrasPageViewModel>(extras);
            Assert.Equal(new[] { "Baby seat", "Navigation device", "Additional driver" }, vm.ExtrasList.Select(e => e.ExtraName));
            Assert.Equal(new[] { "Full insurance", "Tyre and glass insurance" }, vm.InsurancesList.Select(e => e.ExtraName));
            Assert.Equal(new[] { "Unlimited km", "Collision damage waiver" }, vm.IncludingServicesList.Select(c => c.RENTALCONDITIONNAME));
            // The total starts at the pay-now price of car 102, 3078.
            Assert.Equal(3078, vm.TotalPrice);

            // "2" is prepared as the answer to the quantity question the baby seat raises.
            Phone.Answer("2");
            // Two baby seats at 5 * 37.5 for 3 days add 1125, so the total becomes 4203.
            Select(extras, "Baby seat", 3078 + 5 * 37.5 * 3 * 2);
            // The insurance adds 25 * 37.5 = 937.5 once, without days or quantity, so 4203 becomes
            // 5140.5.
            Select(extras, "Tyre and glass insurance", 4203 + 25 * 37.5);
            // A second tap removes the baby seats again, leaving 3078 + 937.5 = 4015.5.
            Select(extras, "Baby seat", 3078 + 937.5);
            Assert.True(Shows(extras, $"{4015.5:F} TRY"));

            var pay = Vm<PersonalInformationAndPaymentPageViewModel>(Next(extras));
            Assert.Equal(4015.5, pay.TotalPrice);
            // Only chosen items go on. The extras list is empty because the baby seat was removed,
            // and the insurances list holds the one insurance.
            Assert.Empty(Phone.Field<IList<ExtrasBinding>>(pay, "_extrasList"));
            Assert.Equal(new[] { "Tyre and glass insurance" }, Phone.Field<IList<ExtrasBinding>>(pay, "_insurancesList").Select(e => e.ExtraName));
        }

        [Fact]
        public void ExtrasRefusedByTheServiceShowItsMessageAndGoBack()
        {
            var list = ListCars(Phone.Start(), 0);
            var n = Host.Dialogs.Count;
            // a car the service does not know (any more)
            Phone.Run(() => Vm<CarListPageViewModel>(list).List[0].VehicleId = 999);
            Phone.TapRow(Phone.Field<ListView>(list, "CarsListView"), c => ((CarListBinding)c).VehicleId == 999);
            Assert.Equal((R.Error, "Unknown vehicle."), (Phone.Dialog(n).Title, Phone.Dialog(n).Message));
            // The refusal must leave the same list page on top.
            Assert.Same(list, Phone.Top<CarListPage>());
        }

        [Fact]
        public void SummaryShowsPlacesDatesCarDailyPriceTimesDaysAndTheExtras()
        {
            var search = Phone.Start();
            var when = Vm<FindVehiclePageViewModel>(search);
            var pay = Booking(search, 0, 102);
            Phone.Click(Phone.Button(pay, R.ReservationSummary));
            // The summary is used only once its rental day count has reached 3.
            var summary = Phone.Top<ReservationSummaryPage>(p => Vm<ReservationSummaryPageViewModel>(p).RentalDay == 3);
            // Dates are shown as dd-MM-yyyy and times as hh:mm. The car's 1080 a day times 3 days
            // gives 3240, and with two baby seats the total is 4203.
            foreach (var text in new[] { "Istanbul Airport", $"{when.PickupDate:dd-MM-yyyy} & {when.PickupTime:hh\\:mm}", $"{when.ReturnDate:dd-MM-yyyy} & {when.ReturnTime:hh\\:mm}",
                "Renault Clio or similar", $"{1080.0:F} TRY/{R.DayOrDays} x 3", $"{3240.0:F} TRY", "Baby seat", " x 2", $"{4203.0:F} TRY" })
                Assert.True(Shows(summary, text), text);

            // Ok returns to the payment page, while Change must lead back to the very search page
            // the test started on.
            Phone.Click(Phone.Button(summary, R.Ok));
            Assert.Same(pay, Phone.Top<PersonalInformationAndPaymentPage>());
            Phone.Click(Phone.Button(pay, R.ReservationSummary));
            Phone.Click(Phone.Button(Phone.Top<ReservationSummaryPage>(), R.Change));
            Assert.Same(search, Phone.Top<FindVehiclePage>());
        }

        [Fact]
        public void RentalContractShowsTheVendorsContract()
        {
            var pay = Booking(Phone.Start(), 0, 101, babySeats: 0);
            TapFor(pay, Vm<PersonalInformationAndPaymentPageViewModel>(pay).ShowRentalContractCommand);
            var contract = Phone.Top<RentalContractPage>();
            // The contract is shown as HTML in the page's WebView.
            Assert.Contains("The renter must be at least 21 years old", Phone.Run(() => ((HtmlWebViewSource)Phone.Field<WebView>(contract, "ContractWebView").Source).Html));
            TapFor(contract, Vm<RentalContractPageViewModel>(contract).CancelCommand);
            Assert.Same(pay, Phone.Top<PersonalInformationAndPaymentPage>());
        }

        [Fact]
        public void CouponLowersTheTotalAnEmptyCodeClearsItAndUnknownOrAdvancePaidCodesAreRefused()
        {
            var pay = Booking(Phone.Start(), 0, 102);
            var vm = Vm<PersonalInformationAndPaymentPageViewModel>(pay);
            var coupon = Phone.Field<Entry>(pay, "CouponCodeEntry");
            Assert.Equal(4203, vm.TotalPrice);
            Phone.Type(coupon, "WELCOME10");
            // WELCOME10 takes 10 % off: 4203 * 0.9 = 3782.7. Clearing the code restores 4203.
            Phone.Top<PersonalInformationAndPaymentPage>(p => vm.TotalPrice == 3782.7);
            Phone.Type(coupon, "");
            Assert.Equal(4203, vm.TotalPrice);
            Phone.Type(coupon, "WELCOME10");
            Phone.Top<PersonalInformationAndPaymentPage>(p => vm.TotalPrice == 3782.7);
            PayBy(pay, 0);
            // Paying on delivery switches the base to the full price 3240 plus 1125 for the seats,
            // 4365, and the coupon leaves 4365 * 0.9 = 3928.5.
            Assert.Equal(3928.5, vm.TotalPrice);
            Phone.Type(coupon, "");
            Assert.Equal(4365, vm.TotalPrice);

            var n = Host.Dialogs.Count;
            Phone.Type(coupon, "NOSUCH");
            // An unknown code is refused with a message, and the total stays 4365.
            Assert.Equal("The coupon NOSUCH is not valid.", Phone.Dialog(n).Message);
            Assert.Equal(4365, vm.TotalPrice);
            PayBy(pay, 2);
            // Switching to the advance while a coupon is set raises a dialog with the
            // CouponUseNotPermission button.
            Assert.Contains(R.CouponUseNotPermission, Phone.Dialog(n + 1).Buttons);
            // the advance: 20 % (the agency's commission) of the pay-now price with the extras
            Phone.Top<PersonalInformationAndPaymentPage>(p => vm.TotalPrice == 840.6);
            Assert.Equal("", Phone.Run(() => coupon.Text));
            Phone.Type(coupon, "WELCOME10");
            // A coupon typed while paying the advance is refused again and cleared, and the total
            // stays 840.6.
            Assert.Contains(R.CouponUseNotPermission, Phone.Dialog(n + 2).Buttons);
            Phone.WaitFor(() => coupon.Text == "", "the coupon cleared");
            Assert.Equal(840.6, vm.TotalPrice);
        }

        [Fact]
        public void BookingPaidOnDeliveryIsStoredShownAndEndsOnTheSearchPage()
        {
            var search = Phone.Start();
            // days no other test books
            Phone.Run(() => Phone.Field<DatePicker>(search, "PickupDatePicker").Date = DateTime.Today.AddDays(40));
            var pay = Booking(search, 0, 102);
            FillDriver(pay, "booking@example.com");
            // Key 0 is pay on delivery, as the shown booking's last price line confirms.
            PayBy(pay, 0);
            TapFor(pay, Vm<PersonalInformationAndPaymentPageViewModel>(pay).RentalContractCheckedCommand);
            var n = Host.Dialogs.Count;
            Phone.Click(Phone.Button(pay, R.MakeReservation));
            Assert.Equal((R.Successful, R.SuccessReservationMessage), (Phone.Dialog(n).Title, Phone.Dialog(n).Message));

            var shown = Phone.Top<ViewReservationPage>();
            var vm = Vm<ViewReservationPageViewModel>(shown);
            // The first five personal fields must be what FillDriver typed, in the same order.
            Assert.Equal(new[] { "Ayşe", "Yılmaz", "booking@example.com", "5321112233", "12345678901" }, vm.PersonalInformationsList.Take(5).Select(f => f.Variable));
            // Three days, car 102, and the same pickup and return place, since the return place
            // was never changed.
            Assert.Equal(new[] { "3 " + R.DayOrDays, "Renault Clio or similar", "Istanbul Airport", "Istanbul Airport" }, vm.ReservationSummaryList.Take(4).Select(f => f.Variable));
            // The first price line is skipped. The rest must be the seats' 1125, a zero line, the
            // 4365 total and the payment type.
            Assert.Equal(new[] { $"{1125.0:#,0.00} TRY", $"{0.0:#,0.00} TRY", $"{4365.0:#,0.00} TRY", "Pay on delivery" }, vm.PriceInformationsList.Skip(1).Select(f => f.Variable));
            Assert.Equal("Baby seat x2", vm.ExtrasInsurancesList[0].Variable);
            // The booking number must begin with GT.
            Assert.StartsWith("GT", vm.ReservationSummaryContinueList[1].Variable);
            Assert.True(Shows(shown, "booking@example.com"));
            // While the booking is shown on top, the main navigation page is already back on the
            // search page.
            Assert.IsType<FindVehiclePage>(Phone.Run(() => ((NavigationPage)Application.Current.MainPage).CurrentPage));
        }

        [Fact]
        public void BookingNeedsTheContractAcceptedAndTheRequiredFields()
        {
            var pay = Booking(Phone.Start(), 0, 101, babySeats: 0);
            // An empty e-mail leaves a required field missing.
            FillDriver(pay, "");
            var n = Host.Dialogs.Count;
            Phone.Click(Phone.Button(pay, R.MakeReservation));
            // The contract is checked before the required fields: with both wrong, only the
            // contract message shows.
            Assert.Equal(R.RentalContractMessage, Phone.Dialog(n).Message);
            TapFor(pay, Vm<PersonalInformationAndPaymentPageViewModel>(pay).RentalContractCheckedCommand);
            Phone.Click(Phone.Button(pay, R.MakeReservation));
            Assert.Equal(R.RequiredMessage, Phone.Dialog(n + 1).Message);
            Assert.Same(pay, Phone.Top<PersonalInformationAndPaymentPage>());
            // Exactly two dialogs, one per click, and no booking page.
            Assert.Equal(2, Host.Dialogs.Count - n);
        }

        [Fact]
        public void CardPaymentWithAndWithout3DSecureEndsInThePaymentErrorAlertNotInABooking()
        {
            var pay = Booking(Phone.Start(), 0, 102, babySeats: 0);
            var vm = Vm<PersonalInformationAndPaymentPageViewModel>(pay);
            FillDriver(pay);
            TapFor(pay, vm.RentalContractCheckedCommand);
            var card = Phone.Field<Entry>(pay, "CreditCardNumberEntry");
            // The number is typed with spaces, and the entry must keep the digits only.
            Phone.Type(card, "4543 6000 0000 0001");
            Assert.Equal("4543600000000001", Phone.Run(() => card.Text));
            // a company customer needs the company's title, also when the card is complete
            Phone.Run(() => Phone.All<BindableRadioGroup>(pay).Single(g => g.Command == vm.SegmentSelectedCommand).rads.First(r => r.Key == 1).IsChecked = true);
            // Key 1 in the segment group makes the customer a company, so the company name becomes
            // required.
            Assert.Equal((R.Error, R.RequiredMessage), Pay(pay, "4543600000000001", 12));
            Phone.Type(Phone.Field<Entry>(pay, "CompanyNameEntry"), "Lovelace Ltd");
            // With the company name filled, the payment reaches the bank and ends in the declined
            // message, not in a booking.
            Assert.Equal((R.Error, ReservationService.Payment.Declined), Pay(pay, "4543600000000001", 12));

            // the 3-D Secure page sends the browser to the code's fixed callback address, which the closed web page must not load
            var loaded = new List<string>();
            // Every WebPage that comes on top gets a Navigated handler on its one WebView that
            // records each loaded address.
            EventHandler<Page> shown = (s, page) => { if (page is WebPage) Phone.All<WebView>(page).Single().Navigated += (w, e) => loaded.Add(e.Url); };
            Host.TopPageChanged += shown;
            try
            {
                // This card's payment goes through the 3-D Secure page and ends in the system
                // error text that wraps the declined message.
                Assert.Equal((R.Error, string.Format(R.SystemErrorMessage, ReservationService.Payment.Declined)), Pay(pay, "5400610000000001", 15));
                // SpinUntil waits up to 1000 ms and must time out with no address loaded. If it
                // does not, the loaded addresses are shown in the failure.
                Assert.False(System.Threading.SpinWait.SpinUntil(() => loaded.Count > 0, 1000), string.Join(" ", loaded));
            }
            finally
            {
                // The handler is removed even when an assertion fails, so it cannot record pages
                // for other tests.
                Host.TopPageChanged -= shown;
            }
            Assert.Same(pay, Phone.Top<PersonalInformationAndPaymentPage>());
        }

        [Fact]
        public void VipBookingChoosesTurkeysAreaCodeFirst()
        {
            var search = Phone.Start();
            Phone.Run(() => Helpers.Settings.IsVIP = true);
            // the VIP prompt: continue with the search
            Phone.Answer(false);
            // The chain lists the cars at place 0, chooses car 101 with no extras, moves to the
            // payment page and takes its area-code picker.
            var picker = Phone.Field<Picker>(Next(Choose(ListCars(search, 0), 101)), "CountryAreaCodePicker");
            Phone.WaitFor(() => picker.SelectedIndex >= 0, "the area codes");
            // In the VIP edition the app itself selects Türkiye's code first on the payment page.
            Assert.Equal("(Türkiye) +90", Phone.Run(() => picker.SelectedItem));
        }

        /// <summary>Types the card, waits for its bank's payment settings, taps Make reservation and returns the alert that ends it.</summary>
        static (string, string) Pay(PersonalInformationAndPaymentPage page, string card, int bank)
        {
            Phone.Type(Phone.Field<Entry>(page, "CreditCardNumberEntry"), card);
            // The payment settings are fetched for the typed card. Waiting until their first bank
            // has the given id makes sure the page knows the card's bank before paying.
            Phone.WaitFor(() => Phone.Field<PaymentSettings>(page.BindingContext, "paymentSettings")?.Bank.FirstOrDefault()?.BANKID == bank, "the bank of the card");
            Phone.Type(Phone.Field<Entry>(page, "SecurityCodeEntry"), "123");
            Phone.Type(Phone.Field<Entry>(page, "CardNameEntry"), "AYSE YILMAZ");
            var n = Host.Dialogs.Count;
            Phone.Click(Phone.Button(page, R.MakeReservation));
            // The alert is the first dialog after the click, and the payment page must still be on
            // top once the payment has ended.
            var alert = Phone.Dialog(n);
            Phone.Top<PersonalInformationAndPaymentPage>();
            return (alert.Title, alert.Message);
        }

        /// <summary>
        /// The binding context is cast inside Phone.Run. A page bound to another type throws
        /// InvalidCastException.
        /// </summary>
        static T Vm<T>(Page page) => Phone.Run(() => (T)page.BindingContext);

        static int[] Ids(CarListPageViewModel vm) => Phone.Run(() => vm.List.Select(c => c.VehicleId).ToArray());

        /// <summary>
        /// The cell is taken from the ListView's templated items by position, which is how the
        /// tests reach a row's view.
        /// </summary>
        static Cell Cell(ListView view, int index) => ((ITemplatedItemsView<Cell>)view).TemplatedItems[index];

        /// <summary>
        /// Only a visible Label whose text matches exactly counts, so a hidden label with the same
        /// text does not.
        /// </summary>
        static bool Shows(Element root, string text) => Phone.Run(() => Phone.All<Label>(root).Any(l => l.Text == text && l.IsVisible));

        /// <summary>Taps the element whose tap runs the command (with that parameter, if one is given).</summary>
        static void TapFor(Element root, ICommand command, Func<object, bool> parameter = null) =>
            Phone.Tap(Phone.Run(() => Phone.All<View>(root).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>()
                .Any(t => t.Command == command && (parameter == null || parameter(t.CommandParameter))))));

        static void PickTime(FindVehiclePage page, ICommand open, int hour, int minute)
        {
            // The time picker opens from the tap that runs the given command. The hour and minute
            // rows are then chosen by value and confirmed with Ok.
            TapFor(page, open);
            var picker = Phone.Top<TimePickerPage>();
            Phone.TapRow(Phone.Field<ListView>(picker, "HoursListView"), h => ((TimePickerBinding)h).Value == hour);
            Phone.TapRow(Phone.Field<ListView>(picker, "MinutesListView"), m => ((TimePickerBinding)m).Value == minute);
            Phone.Click(Phone.Button(picker, R.Ok));
            Phone.Top<FindVehiclePage>();
        }

        static void Filter(CarListPage list, string choice)
        {
            // The filter page opens, the filter with the given text is tapped, and Cancel closes
            // the page and returns to the list.
            TapFor(list, Vm<CarListPageViewModel>(list).FilterCommand);
            var filter = Phone.Top<CarListFilterPage>();
            var vm = Vm<CarListFilterPageViewModel>(filter);
            TapFor(filter, vm.FilterSelectedCommand, f => ((FilterBinding)f).Text == choice);
            TapFor(filter, vm.CancelCommand);
            Phone.Top<CarListPage>();
        }

        static CarListPage ListCars(FindVehiclePage page, int place)
        {
            // The pickup place is chosen by picker index, and the list page is used only once its
            // first cars have arrived.
            Phone.Pick(Phone.Field<Picker>(page, "PickupCityPicker"), place);
            Phone.Click(Phone.Button(page, R.ListTheCars));
            return Phone.Top<CarListPage>(p => Vm<CarListPageViewModel>(p).List.Count > 0);
        }

        internal static ExtrasPage Choose(CarListPage list, int vehicleId)
        {
            // The row is found by vehicle id, and the extras page is used only once its extras
            // have loaded.
            Phone.TapRow(Phone.Field<ListView>(list, "CarsListView"), c => ((CarListBinding)c).VehicleId == vehicleId);
            return Phone.Top<ExtrasPage>(p => Vm<ExtrasPageViewModel>(p).ExtrasList.Count > 0);
        }

        /// <summary>Taps the extra or insurance and waits for the total it should give.</summary>
        internal static void Select(ExtrasPage page, string name, double total)
        {
            var vm = Vm<ExtrasPageViewModel>(page);
            // Extras and insurances are shown in RepeatableWrapLayouts bound to those two lists.
            // The child whose bound item has the name is tapped.
            Phone.Tap(Phone.Run(() => Phone.All<RepeatableWrapLayout>(page).Where(w => w.ItemsSource == vm.ExtrasList || w.ItemsSource == vm.InsurancesList)
                .SelectMany(w => w.Children).First(v => ((ExtrasBinding)v.BindingContext).ExtraName == name)));
            // The wait compares doubles exactly, so the expected totals are written to come out at
            // the same values the app computes.
            Phone.WaitFor(() => vm.TotalPrice == total, "the total " + total);
        }

        internal static PersonalInformationAndPaymentPage Next(ExtrasPage page)
        {
            // Next runs the extras page's NextCommand through the view that taps it.
            TapFor(page, Vm<ExtrasPageViewModel>(page).NextCommand);
            return Phone.Top<PersonalInformationAndPaymentPage>();
        }

        /// <summary>Lists the cars at the place, chooses the car, with that many baby seats for 3 days (5 EUR a day each), and taps Next.</summary>
        static PersonalInformationAndPaymentPage Booking(FindVehiclePage page, int place, int vehicleId, int babySeats = 2)
        {
            var extras = Choose(ListCars(page, place), vehicleId);
            // With babySeats 0 nothing is chosen, and the total stays at the pay-now price.
            if (babySeats > 0)
            {
                Phone.Answer(babySeats.ToString());
                // The default two seats add 5 * 37.5 * 3 * 2 = 1125, so car 102's 3078 becomes
                // 4203.
                Select(extras, "Baby seat", Vm<ExtrasPageViewModel>(extras).TotalPrice + 5 * 37.5 * 3 * babySeats);
            }
            return Next(extras);
        }

        /// <summary>
        /// The default address fills every required field, while passing "" leaves the e-mail
        /// missing.
        /// </summary>
        static void FillDriver(PersonalInformationAndPaymentPage page, string email = "ayse@example.com")
        {
            Phone.Type(Phone.Field<Entry>(page, "NameEntry"), "Ayşe");
            Phone.Type(Phone.Field<Entry>(page, "SurnameEntry"), "Yılmaz");
            Phone.Type(Phone.Field<Entry>(page, "EmailEntry"), email);
            Phone.Type(Phone.Field<Entry>(page, "TelephoneEntry"), "5321112233");
            Phone.Type(Phone.Field<Entry>(page, "PersonalIdEntry"), "12345678901");
        }

        /// <summary>
        /// Key 0 pays on delivery and key 2 pays the advance, as the booking and coupon tests show.
        /// </summary>
        static void PayBy(PersonalInformationAndPaymentPage page, int key) =>
            Phone.Run(() => Phone.Field<BindableRadioGroup>(page, "PaymentTypeRadioButtonGroup").rads.First(r => r.Key == key).IsChecked = true);
    }
}
