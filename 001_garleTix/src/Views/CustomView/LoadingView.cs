/*
 * Reusable content view whose layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views.CustomView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoadingView : ContentView
	{
		public LoadingView()
		{
			// Loads the XAML-defined children, which are absent before this call.
			InitializeComponent();
		}
	}
}
