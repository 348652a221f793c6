// Stand-in for Xamarin.Forms.Platform.Android's start-up: Forms.Init (the platform services Xamarin.Forms
// needs: the UI thread, timers, the ticker, named sizes, system styles, renderer registration),
// FormsAppCompatActivity and ColorExtensions. See shared/design.md, "The host".
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Host.Context = activity;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            // The idiom is always Phone in this stub, whereas Xamarin.Forms on Android picks Phone
            // or Tablet from the device's screen.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, AndroidSystemResources>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            Host.ListenForDialogs();
            IsInitialized = true;
        }

        // A phone screen of 1080 x 1920 pixels at density 3.
        sealed class AndroidDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(PixelScreenSize.Width / ScalingFactor, PixelScreenSize.Height / ScalingFactor);
            public override double ScalingFactor => 3;
        }

        sealed class AndroidSystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                var resources = new ResourceDictionary();
                foreach (var (key, size) in new[] { (Device.Styles.TitleStyleKey, NamedSize.Title), (Device.Styles.SubtitleStyleKey, NamedSize.Subtitle),
                    (Device.Styles.BodyStyleKey, NamedSize.Body), (Device.Styles.CaptionStyleKey, NamedSize.Caption),
                    (Device.Styles.ListItemTextStyleKey, NamedSize.Medium), (Device.Styles.ListItemDetailTextStyleKey, NamedSize.Small) })
                    resources[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = AndroidPlatformServices.NamedSize(size) } } };
                return resources;
            }
        }

        sealed class AndroidTicker : Ticker
        {
            int _run;

            protected override void EnableTimer()
            {
                var run = Interlocked.Increment(ref _run);
                Host.StartTimer(TimeSpan.FromMilliseconds(16), () => {
                    if (run == _run)
                        SendSignals();
                    return run == _run;
                });
            }

            protected override void DisableTimer() => Interlocked.Increment(ref _run);
        }

        // The app's private files (Xamarin.Forms keeps its image cache there), in a folder under the temp folder.
        sealed class AppStore : IIsolatedStorageFile
        {
            static readonly string Root = Path.Combine(Path.GetTempPath(), "garleTix-store");

            static string Full(string path) => Path.Combine(Root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => !Host.IsMainThread;
            /// <summary>
            /// The theme is always Unspecified here, whereas Xamarin.Forms on Android reads the
            /// device's light or dark mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => Host.Post(action);
            public void StartTimer(TimeSpan interval, Func<bool> callback) => Host.StartTimer(interval, callback);
            public Ticker CreateTicker() => new AndroidTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            /// <summary>
            /// Android starts an activity to open the URI, but this stub only logs and records it.
            /// </summary>
            public void OpenUriAction(Uri uri) => Host.OpenUri(uri);
            /// <summary>
            /// Quitting stops the host's UI thread and timers here rather than finishing the
            /// activity.
            /// </summary>
            public void QuitApplication() => Host.Stop();
            /// <summary>
            /// Every name gives Color.Default in this stub, whereas the Android platform looks the
            /// name up among Android's colors.
            /// </summary>
            public Color GetNamedColor(string name) => Color.Default;
            /// <summary>
            /// Every view measures as an empty size request here, whereas the Android platform
            /// measures the view's native control.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
            public IIsolatedStorageFile GetUserStoreForApplication() => new AppStore();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => NamedSize(size);

            // Android's text sizes in sp.
            internal static double NamedSize(NamedSize size)
            {
                switch (size)
                {
                    case Xamarin.Forms.NamedSize.Micro: return 10;
                    case Xamarin.Forms.NamedSize.Small: return 14;
                    case Xamarin.Forms.NamedSize.Medium: return 17;
                    case Xamarin.Forms.NamedSize.Large: return 22;
                    case Xamarin.Forms.NamedSize.Body: return 16;
                    case Xamarin.Forms.NamedSize.Caption: return 12;
                    case Xamarin.Forms.NamedSize.Title: return 24;
                    case Xamarin.Forms.NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using (var client = new HttpClient())
                using (var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                        return null;
                    var stream = new MemoryStream();
                    await response.Content.CopyToAsync(stream).ConfigureAwait(false);
                    stream.Position = 0;
                    return stream;
                }
            }
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        public global::Android.Graphics.Color StatusBarColor { get; private set; }

        public void SetStatusBarColor(global::Android.Graphics.Color color)
        {
            // The color is only stored here, and no bar is painted.
            StatusBarColor = color;
        }

        protected void LoadApplication(Application application)
        {
            if (application == null)
                throw new ArgumentNullException(nameof(application));
            Host.Load(application, this);
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) =>
            new global::Android.Graphics.Color((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
    }
}
