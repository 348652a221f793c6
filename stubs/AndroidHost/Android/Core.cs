// Stand-in for the Android host (Mono.Android): the base types that the app's Android head and the
// plug-ins' Android parts name. No Android runs here; see shared/design.md, "The host".
namespace Java.Lang
{
    public class Object
    {
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
    }
}
