// Stand-in for the Acr.UserDialogs package: a toast is a device part, so it is printed on standard output.
using System;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; private set; } = new ConsoleDialogs();

        public static void Init(Android.App.Activity activity)
        {
            Instance = new ConsoleDialogs();
        }

        class ConsoleDialogs : IUserDialogs, IDisposable
        {
            public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
            {
                Console.WriteLine("toast: " + title);
                return this;
            }

            public void Dispose()
            {
            }
        }
    }
}
