/*
 * Android renderer registered for CustomDatePicker. After the base renderer builds the native
 * control, it removes that control's background so the default field decoration is not drawn.
 */
using Xamarin.Forms.Platform.Android;
using Android.Graphics.Drawables;
using garleTix.Custom;
using garleTix.Droid.Renderers;
[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomDatePicker), typeof(CustomDatePickerRenderer))]

namespace garleTix.Droid.Renderers
{
    public class CustomDatePickerRenderer : DatePickerRenderer
    {
        public CustomDatePickerRenderer() : base(MainActivity.ApplicationContext)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);
            // Control is created by the base call above, so this must come after it. The null
            // check covers the case where no native view exists.
            if (Control != null) {
                Control.Background = null;
            }
        }
    }
}
