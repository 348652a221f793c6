/*
 * Turns null into an empty string; otherwise calls the object's own ToString.
 */
namespace garleTix.Extensions
{
    public static class ObjectExtensions
    {
        public static string NullSafeToString(this object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
