// Stand-in for the Xamarin.FFImageLoading.Forms package: an Image with the caching properties the app sets.
using Xamarin.Forms;

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All,
        None,
    }
}

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty CacheTypeProperty =
            BindableProperty.Create(nameof(CacheType), typeof(FFImageLoading.Cache.CacheType?), typeof(CachedImage), null);

        public static readonly BindableProperty FadeAnimationForCachedImagesProperty =
            BindableProperty.Create(nameof(FadeAnimationForCachedImages), typeof(bool?), typeof(CachedImage), null);

        public FFImageLoading.Cache.CacheType? CacheType { get => (FFImageLoading.Cache.CacheType?)GetValue(CacheTypeProperty); set => SetValue(CacheTypeProperty, value); }

        public bool? FadeAnimationForCachedImages { get => (bool?)GetValue(FadeAnimationForCachedImagesProperty); set => SetValue(FadeAnimationForCachedImagesProperty, value); }
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        // The package's Init only keeps its renderer from being linked away; nothing is drawn here.
        public static void Init(bool? enableFastRenderer = null)
        {
        }
    }
}
