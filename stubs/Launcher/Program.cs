// Stands in for Android starting the app: creates MainActivity and calls its OnCreate on the main thread, keeps
// that thread running and prints the page shown when it changes, until standard input closes.
using System;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Launcher
{
    static class Program
    {
        static int Main()
        {
            var crashed = false;
            Host.TopPageChanged += (s, page) => Console.WriteLine($"[page] {page?.GetType().Name} \"{page?.Title}\"");
            Host.Crashed += (s, e) => crashed = true;
            try
            {
                Host.Run(() => new garleTix.Droid.MainActivity().PerformCreate(new Bundle()));
                Console.In.ReadToEnd();
            }
            finally
            {
                Host.Stop();
            }
            return crashed ? 1 : 0;
        }
    }
}
