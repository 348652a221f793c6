/*
 * Content page whose layout and controls come entirely from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomePageDetail : ContentPage
	{
		public HomePageDetail()
		{
			InitializeComponent();
		}
	}
}
