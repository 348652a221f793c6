// Stand-in for what Android and Xamarin.Forms' Android platform do around the app: the main (UI) thread
// and its looper, the shown pages, the dialogs, opened URIs. A small API lets the launcher and the tests
// drive it. Nothing is drawn; see shared/design.md, "The host".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class HostDialog
    {
        public string Kind { get; internal set; }
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public string[] Buttons { get; internal set; }
        public string Answer { get; internal set; }
    }

    public static class Host
    {
        static readonly object Gate = new object();
        static readonly List<Timer> Timers = new List<Timer>();
        static readonly Queue<object> Answers = new Queue<object>();
        static readonly List<HostDialog> DialogLog = new List<HostDialog>();
        static readonly List<Uri> Uris = new List<Uri>();
        static readonly List<Page> Popups = new List<Page>();
        static readonly HashSet<Page> Watched = new HashSet<Page>();
        static BlockingCollection<Action> _queue;
        static Thread _thread;
        static Page _top, _shown;
        static bool _listening, _started;

        // The activity the app was loaded into.
        public static Context Context { get; internal set; }

        public static Page TopPage { get { lock (Gate) return _top; } }

        // Raised on the UI thread when the top page (popup, modal page, or the main page's current page) changes.
        public static event EventHandler<Page> TopPageChanged;

        // An exception that escaped work on the UI thread (on a phone, the app would end).
        public static event EventHandler<Exception> Crashed;

        public static bool IsMainThread => Thread.CurrentThread == _thread;

        public static IReadOnlyList<HostDialog> Dialogs { get { lock (Gate) return DialogLog.ToArray(); } }

        public static IReadOnlyList<Uri> OpenedUris { get { lock (Gate) return Uris.ToArray(); } }

        // Answers for the next alerts and action sheets, in order: a bool, or a button's text.
        public static void QueueAnswer(string answer) { lock (Gate) Answers.Enqueue(answer); }

        public static void QueueAnswer(bool answer) { lock (Gate) Answers.Enqueue(answer); }

        public static bool Post(Action action)
        {
            lock (Gate)
            {
                if (_thread == null)
                {
                    _queue = new BlockingCollection<Action>();
                    _thread = new Thread(Loop) { Name = "main", IsBackground = true };
                    _thread.Start(_queue);
                }
                if (_queue.IsAddingCompleted)
                    return false;
                _queue.Add(action);
                return true;
            }
        }

        public static void Run(Action action)
        {
            if (IsMainThread)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                if (!Post(() => { try { action(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } finally { done.Set(); } }))
                    throw new InvalidOperationException("The host is stopped.");
                done.Wait();
            }
            error?.Throw();
        }


        // Ends the timers and the UI thread once the work already queued is done.
        public static void Stop()
        {
            Thread thread;
            lock (Gate)
            {
                foreach (var timer in Timers)
                    timer.Dispose();
                Timers.Clear();
                thread = _thread;
                _queue?.CompleteAdding();
                _thread = null;
            }
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join();
        }

        static void Loop(object queue)
        {
            SynchronizationContext.SetSynchronizationContext(new Looper());
            foreach (var action in ((BlockingCollection<Action>)queue).GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[host] unhandled exception on the UI thread: " + e);
                    Crashed?.Invoke(null, e);
                }
            }
        }

        sealed class Looper : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Host.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        // Like Android's Handler.postDelayed: the callback runs on the UI thread and is run again after the
        // interval while it returns true.
        internal static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Post(() => {
                lock (Gate)
                    if (!Timers.Contains(timer))
                        return;
                var again = callback();
                lock (Gate)
                {
                    if (again && Timers.Contains(timer))
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else if (Timers.Remove(timer))
                        timer.Dispose();
                }
            }));
            lock (Gate)
                Timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        internal static void OpenUri(Uri uri)
        {
            Console.WriteLine("[device] open " + uri);
            lock (Gate)
                Uris.Add(uri);
        }

        internal static void ListenForDialogs()
        {
            if (_listening)
                return;
            _listening = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(Gate, Page.AlertSignalName, (page, args) => {
                var answer = Answer("alert", args.Title, args.Message, new[] { args.Accept, args.Cancel });
                // On a device the alert waits for a tap, but here the answer comes from the queue:
                // with none queued, or with a string other than the accept text, the alert counts
                // as declined.
                var accepted = answer is bool b ? b : answer is string s && s == args.Accept;
                Log(accepted && args.Accept != null ? args.Accept : args.Cancel);
                Post(() => args.SetResult(accepted));
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Gate, Page.ActionSheetSignalName, (page, args) => {
                var buttons = new[] { args.Destruction }.Concat(args.Buttons ?? new string[0]).Concat(new[] { args.Cancel }).ToArray();
                var choice = Answer("action sheet", args.Title, null, buttons) as string;
                // With no queued text, or with text that matches none of the buttons, the sheet
                // gives the cancel text instead of waiting for a choice as a device would.
                choice = choice != null && buttons.Contains(choice) ? choice : args.Cancel;
                Log(choice);
                Post(() => args.SetResult(choice));
            });
        }

        static object Answer(string kind, string title, string message, string[] buttons)
        {
            var dialog = new HostDialog { Kind = kind, Title = title, Message = message, Buttons = buttons.Where(b => b != null).ToArray() };
            lock (Gate)
            {
                DialogLog.Add(dialog);
                return Answers.Count > 0 ? Answers.Dequeue() : null;
            }
        }

        static void Log(string answer)
        {
            HostDialog dialog;
            lock (Gate)
            {
                dialog = DialogLog[DialogLog.Count - 1];
                dialog.Answer = answer;
            }
            Console.WriteLine($"[{dialog.Kind}] {dialog.Title} | {dialog.Message} | {string.Join(" / ", dialog.Buttons)} -> {answer}");
        }

        // LoadApplication: the app becomes current and its pages get their renderers; once the activity is
        // created, the app starts and its page appears.
        internal static void Load(Application app, Context context)
        {
            Context = context;
            _started = false;
            _shown = null;
            lock (Gate)
                Popups.Clear();
            Application.SetCurrentApplication(app);
            app.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) Refresh(); };
            app.ModalPushed += (s, e) => Refresh();
            app.ModalPopped += (s, e) => { Platform.GetRenderer(e.Modal)?.Dispose(); Platform.SetRenderer(e.Modal, null); };
            Refresh();
            Post(() => {
                app.SendStart();
                _started = true;
                Refresh();
            });
        }

        internal static void PopupChanged(Page page, bool shown)
        {
            lock (Gate)
            {
                Popups.Remove(page);
                if (shown)
                    Popups.Add(page);
            }
            Refresh();
        }

        static void Refresh()
        {
            var chain = new List<Page>();
            var main = Application.Current?.MainPage;
            if (main != null)
                Show(main, chain);
            var modal = main?.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
                Show(modal, chain = new List<Page>());
            var shown = chain.LastOrDefault();
            Page top;
            bool changed;
            lock (Gate)
            {
                top = Popups.LastOrDefault() ?? shown;
                changed = top != _top;
                _top = top;
            }
            if (changed)
                TopPageChanged?.Invoke(null, top);
            if (shown == _shown || !_started)
                return;
            _shown?.SendDisappearing();
            _shown = shown;
            foreach (var page in chain)
                page.SendAppearing();
        }

        static void Show(Page page, List<Page> chain)
        {
            Platform.Show(page, Context);
            chain.Add(page);
            if (!(page is IPageContainer<Page> container))
                return;
            if (Watched.Add(page))
                page.PropertyChanged += (s, e) => { if (e.PropertyName == "CurrentPage") Refresh(); };
            if (container.CurrentPage != null)
                Show(container.CurrentPage, chain);
        }
    }
}
