// Stand-in for the Android host (Mono.Android): graphics, views, widgets and the network state that the
// app's Android head uses. Nothing is drawn; views keep what they are given.
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color Transparent => new Color(0, 0, 0, 0);

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            var file = System.IO.Path.Combine(mgr.Root, path);
            if (!File.Exists(file))
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            return new Typeface(file);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context)
        {
            Context = context;
        }

        public Android.Content.Context Context { get; }

        public Android.Graphics.Drawables.Drawable Background { get; set; }

        public void SetBackgroundColor(Android.Graphics.Color color)
        {
            Background = new Android.Graphics.Drawables.ColorDrawable(color);
        }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context)
        {
        }

        public Android.Graphics.Typeface Typeface { get; private set; }
        public Android.Graphics.TypefaceStyle TypefaceStyle { get; private set; }

        public virtual void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style)
        {
            Typeface = tf;
            TypefaceStyle = style;
        }
    }

    public class EditText : TextView
    {
        public EditText(Android.Content.Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Android.Content.Context context) : base(context)
        {
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class AppCompatButton : Android.Widget.Button
    {
        public AppCompatButton(Android.Content.Context context) : base(context)
        {
        }
    }
}

namespace Android.Net
{
    // The machine's network as System.Net.NetworkInformation reports it: the first interface that is up,
    // preferring non-loopback ones. Loopback counts (Mono reports its state as Unknown, not Down) because
    // the app's service runs on loopback here.
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                var up = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up
                    || n.NetworkInterfaceType == NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down);
                var nic = up.OrderBy(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback).FirstOrDefault();
                return nic == null ? null : new NetworkInfo(nic);
            }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        readonly NetworkInterface _nic;

        internal NetworkInfo(NetworkInterface nic)
        {
            _nic = nic;
        }

        /// <summary>
        /// Android gives a network type name such as "WIFI" or "MOBILE", but this stub gives the
        /// interface's own name.
        /// </summary>
        public string TypeName => _nic.Name;

        /// <summary>
        /// Android reports whether the network is connected and can pass data, but this stub counts
        /// every state except Down as connected, Unknown included.
        /// </summary>
        public bool IsConnected => _nic.OperationalStatus != OperationalStatus.Down;
    }
}
