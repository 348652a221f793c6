// Stand-ins for device and service packages: Xam.Plugins.Messaging (the phone dialer), Microsoft.AppCenter
// (analytics and crash reporting), Plugin.Permissions and Xam.Plugin.Media. Each shows on standard output
// what it was asked and does nothing more.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Plugin.Messaging
{
    public interface IPhoneCallTask
    {
        bool CanMakePhoneCall { get; }
        void MakePhoneCall(string number, string name = null);
    }

    public interface IMessaging
    {
        IPhoneCallTask PhoneDialer { get; }
    }

    public static class CrossMessaging
    {
        public static IMessaging Current { get; } = new Messaging();

        class Messaging : IMessaging, IPhoneCallTask
        {
            public IPhoneCallTask PhoneDialer => this;

            /// <summary>
            /// Always true here, while the plugin checks whether the device can place calls.
            /// </summary>
            public bool CanMakePhoneCall => true;

            public void MakePhoneCall(string number, string name = null) => Console.WriteLine("phone dialer: call " + number);
        }
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) =>
            Console.WriteLine("App Center: start " + string.Join(", ", services.Select(s => s.Name)));
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
            Console.WriteLine("App Center: event " + name + (properties == null ? "" : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value))));
    }
}

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>
    /// Serves here only as a type to pass to AppCenter.Start. The App Center class also has static
    /// members such as TrackError, which this stub lacks.
    /// </summary>
    public class Crashes
    {
    }
}

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) =>
            Console.WriteLine("permissions: request " + requestCode + " answered " + string.Join(", ", permissions.Zip(grantResults, (p, g) => p + "=" + g)));
    }
}

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
    }
}
