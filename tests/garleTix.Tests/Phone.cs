using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.OS;
using garleTix.Droid;
using garleTix.Views;
using Plugin.Settings;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace garleTix.Tests
{
    /// <summary>
    /// The phone a test uses: the reservation service replacement on a loopback port, the app started through
    /// MainActivity on the host stand-in, and a user's taps and typing on the shown page's own elements.
    /// </summary>
    public static class Phone
    {
        public static readonly ReservationService.Server Service = new ReservationService.Server(ReservationService.Server.DefaultDataFile);

        static Phone()
        {
            Service.Start(0);
            Environment.SetEnvironmentVariable("GARLETIX_SERVICE_URL", Service.Url);
            Environment.SetEnvironmentVariable("GARLETIX_PAYMENT_URL", Service.BaseUrl + "payment.asmx");
            Environment.SetEnvironmentVariable("GARLETIX_3DSECURE_URL", Service.BaseUrl + "pay/3Dsecure.aspx");
            Environment.SetEnvironmentVariable("GARLETIX_SETTINGS_DIR", Path.Combine(Path.GetTempPath(), "garleTix-tests-" + Guid.NewGuid()));
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { Host.Stop(); Service.Stop(); };
        }

        /// <summary>Starts the app as Android does and waits for the search page with its places.</summary>
        public static FindVehiclePage Start(bool keepSettings = false, Action beforeStart = null)
        {
            ReservationService.Payment.Approve = false;
            Run(() => PopupNavigation.Instance.PopAllAsync(false));
            if (!keepSettings)
                CrossSettings.Current.Clear();
            beforeStart?.Invoke();
            Run(() => new MainActivity().PerformCreate(new Bundle()));
            var page = Top<FindVehiclePage>();
            WaitFor(() => Field<Picker>(page, "PickupCityPicker").ItemsSource?.Count > 0, "the places in the search page");
            return page;
        }

        public static void Run(Action action) => Host.Run(action);

        public static T Run<T>(Func<T> func)
        {
            var result = default(T);
            Host.Run(() => result = func());
            return result;
        }

        /// <summary>Polls on the UI thread until the probe holds.</summary>
        public static void WaitFor(Func<bool> probe, string what, int seconds = 30)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!Run(probe))
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("Waited in vain for " + what + "; shown: " + Host.TopPage?.GetType().Name);
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for the shown page to be a T.</summary>
        public static T Top<T>(Func<T, bool> ready = null) where T : Page
        {
            WaitFor(() => Host.TopPage is T page && (ready == null || ready(page)), typeof(T).Name);
            return (T)Host.TopPage;
        }

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Every element below the root (pages it holds are left out).</summary>
        public static IEnumerable<T> All<T>(Element root) where T : Element =>
            root.LogicalChildren.Where(c => !(c is Page)).SelectMany(c => new[] { c as T }.Concat(All<T>(c))).Where(c => c != null);

        public static Button Button(Element root, string text) => Run(() => All<Button>(root).First(b => b.Text == text));

        public static void Click(Button button) => Run(button.SendClicked);

        public static void Tap(View view) => Run(() => { foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) tap.SendTapped(view); });

        public static void Execute(System.Windows.Input.ICommand command, object parameter = null) => Run(() => command.Execute(parameter));

        /// <summary>Focuses the entry, types the text, then leaves it (Completed and Unfocused run).</summary>
        public static void Type(Entry entry, string text) => Run(() =>
        {
            entry.Focus();
            entry.Text = text;
            entry.SendCompleted();
            entry.Unfocus();
        });

        public static void Pick(Picker picker, int index) => Run(() => picker.SelectedIndex = index);

        public static void Pick(Picker picker, Func<object, bool> item) => Run(() => picker.SelectedIndex = picker.ItemsSource.Cast<object>().ToList().FindIndex(i => item(i)));

        public static void TapRow(ListView list, Func<object, bool> item) => Run(() =>
            list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().FindIndex(i => item(i)), null));

        /// <summary>Opens the side menu from the page's Menu toolbar item.</summary>
        public static HomePageMaster OpenMenu()
        {
            Run(() => ((IMenuItemController)Host.TopPage.ToolbarItems.First(t => t.Text == Resx.AppResources.Menu)).Activate());
            return Top<HomePageMaster>();
        }

        /// <summary>Opens the side menu and taps the entry with that title.</summary>
        public static void Menu(string title) =>
            TapRow(All<ListView>(OpenMenu()).First(), item => ((ViewModels.HomeMasterBinding)item).Title == title);

        /// <summary>Opens the side menu, reads its entries and closes it by tapping beside it.</summary>
        public static string[] MenuTitles()
        {
            var menu = OpenMenu();
            var titles = Run(() => All<ListView>(menu).First().ItemsSource.Cast<ViewModels.HomeMasterBinding>().Select(m => m.Title).ToArray());
            Tap(Run(() => All<ContentView>(menu).First(v => v.GestureRecognizers.Count > 0)));
            WaitFor(() => !(Host.TopPage is HomePageMaster), "the menu to close");
            return titles;
        }

        /// <summary>Queues the answers the next alerts and action sheets get.</summary>
        public static void Answer(params object[] answers)
        {
            foreach (var answer in answers)
            {
                if (answer is bool accepted)
                    Host.QueueAnswer(accepted);
                else
                    Host.QueueAnswer((string)answer);
            }
        }

        /// <summary>Waits for a dialog shown after the given count of dialogs and returns it.</summary>
        public static HostDialog Dialog(int after, Func<HostDialog, bool> which = null)
        {
            WaitFor(() => Host.Dialogs.Skip(after).Any(d => d.Answer != null && (which == null || which(d))), "a dialog");
            return Host.Dialogs.Skip(after).First(d => d.Answer != null && (which == null || which(d)));
        }
    }
}
