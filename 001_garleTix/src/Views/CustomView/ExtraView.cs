using Xamarin.Forms;

namespace garleTix.Views
{
    public partial class ExtrasPage
    {
        private sealed partial class ExtraRowTemplate
        {
            internal object[] parentValues;
        }

        internal static View CreateExtraView() => (View)new ExtraRowTemplate().LoadDataTemplate();
    }
}

namespace garleTix.Views.CustomView
{
    /// <summary>
    /// One row of ExtrasPage's extras and insurances lists (mark, name and count, price, per-day
    /// text), bound to the row's ExtrasBinding; the row is the one ExtrasPage.ExtraRowTemplate builds.
    /// </summary>
    public class ExtraView : ContentView
    {
        public ExtraView()
        {
            Content = ExtrasPage.CreateExtraView();
        }
    }
}
