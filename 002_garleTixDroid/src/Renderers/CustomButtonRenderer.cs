/*
 * Android renderer for CustomButton, registered through the ExportRenderer attribute so
 * Xamarin.Forms uses it in place of the default AppCompat button renderer. When the attached
 * element is a CustomButton whose HasShadow is false, the native view's background is replaced
 * with a transparent color.
 */
using Android.Content;
using garleTix.Custom;
using garleTix.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomButton), typeof(CustomButtonRenderer))]

namespace garleTix.Droid.Renderers
{
    public class CustomButtonRenderer : Xamarin.Forms.Platform.Android.AppCompat.ButtonRenderer
    {
        public CustomButtonRenderer() : base(MainActivity.ApplicationContext)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement is CustomButton customButton)
            {
                if (!customButton.HasShadow)
                {
                    // Setting a background color replaces the background drawable the base
                    // renderer set up. Buttons with HasShadow true, and plain Buttons, keep that
                    // drawable.
                    Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
                }
            }
        }
    }
}
