/*
 * Registers an AppCompat frame renderer for CustomFrame that adds no behaviour of its own. It only
 * builds the renderer with the application context taken from MainActivity.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms.Platform.Android.AppCompat ;
using garleTix.Droid.Renderers;
[assembly: Xamarin.Forms.ExportRenderer(typeof(garleTix.Custom.CustomFrame), typeof(CustomFrameRenderer))]

namespace garleTix.Droid.Renderers
{
    public class CustomFrameRenderer : FrameRenderer
    {
        public CustomFrameRenderer() : base(MainActivity.ApplicationContext)
        {
        }
    }
}
