// Stand-in for the Android host (Mono.Android): the base types that the app's Android head and the
// plug-ins' Android parts name. No Android runs here; see shared/design.md, "The host".
using System;
using System.IO;

namespace Java.Lang
{
    public class Object
    {
    }

    public class RuntimeException : System.Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        P = 28,
    }

    public static class Build
    {
        public static class VERSION
        {
            // The host reports Android 9 (API 28).
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Content.Res
{
    // The app's assets: the folder Assets beside the running program.
    public class AssetManager : Java.Lang.Object
    {
        public string Root { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets");
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";

        public int ThemeId { get; private set; }

        public Res.AssetManager Assets { get; } = new Res.AssetManager();

        public virtual void SetTheme(int resid)
        {
            ThemeId = resid;
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Only "connectivity" gives a service in this stub, and any other name gives null,
            // where Android returns a service for each name it knows.
            return name == ConnectivityService ? new Android.Net.ConnectivityManager() : null;
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        public bool IsCreated { get; private set; }

        // What the framework calls when it starts the activity (Android's performCreate).
        public void PerformCreate(Android.OS.Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            IsCreated = true;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Android's base method does nothing, but this stub writes the request code and
            // permissions to the console.
            Console.WriteLine("[android] permissions result " + requestCode + ": " + string.Join(", ", permissions ?? new string[0]));
        }
    }
}
