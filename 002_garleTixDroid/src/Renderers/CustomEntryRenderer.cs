/*
 * Android renderer registered for CustomEntry. Once the base renderer has created the native text
 * field, it may clear the field's background and may apply a font loaded from the app's assets,
 * depending on the entry's properties.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Xamarin.Forms.Platform.Android;
using garleTix.Custom;
using garleTix.Droid.Renderers;
using Entry = Xamarin.Forms.Entry;
[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomEntry), typeof(CustomEntryRenderer))]

namespace garleTix.Droid.Renderers
{
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer() : base(MainActivity.ApplicationContext)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null && e.NewElement is CustomEntry entry)
            {
                // On API level 23 (M) and later the background is always cleared. On older
                // versions it is cleared only when HasUnderline is false, so the default underline
                // stays there otherwise.
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M || !entry.HasUnderline)
                {
                    Control.Background = null;
                }

                if (!string.IsNullOrEmpty(entry.FontFamily))
                {
                    // FontFamily is read as a file path inside the app's assets folder, so the
                    // value must name a bundled font file rather than a system font family.
                    Typeface custom_font =
                        Typeface.CreateFromAsset(Context.Assets, entry.FontFamily);
                    Control.SetTypeface(custom_font, TypefaceStyle.Normal);
                }
            }
        }
    }
}
