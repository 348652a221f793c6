// Stand-in for the Plugin.CrossPlatformTintedImage package: an Image with a tint colour.
using Xamarin.Forms;

namespace Plugin.CrossPlatformTintedImage.Abstractions
{
    public class TintedImage : Image
    {
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(TintedImage), Color.Transparent);

        public Color TintColor { get => (Color)GetValue(TintColorProperty); set => SetValue(TintColorProperty, value); }
    }
}

namespace Plugin.CrossPlatformTintedImage.Android
{
    public static class TintedImageRenderer
    {
        // The package's Init only keeps its renderer from being linked away; nothing is drawn here.
        public static void Init()
        {
        }
    }
}
