/*
 * Master-detail page whose layout is loaded from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomePage : MasterDetailPage
	{
		public static HomePage Control;

		public HomePage()
		{
			InitializeComponent();
			// Each construction overwrites Control, so it always refers to the newest instance.
			Control = this;
		}
	}
}
