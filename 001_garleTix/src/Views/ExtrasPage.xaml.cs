using System;
using System.Linq;
using FFImageLoading.Cache;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models.Request;
using garleTix.Resx;
using garleTix.ViewModels;

namespace garleTix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ExtrasPage : CustomContentPage
	{
		public ExtrasPage(CarListBinding carBinding, VehicleRequest vehicleRequest)
		{
			InitializeComponent();
			// The template is set after InitializeComponent, because the XAML-declared list only
			// exists once that call has run.
			IncludingServicesStack.ItemTemplate = CreateIncludingServiceItemTemplate();

			BindingContext = new ExtrasPageViewModel(carBinding, vehicleRequest);
            var menuIcon = new FileImageSource{ File= "Menu.png" };
			if(Settings.IsVIP)
			{
				// For VIP users the icon name takes the language part before the hyphen,
				// upper-cased: "de-AT" gives "MenuDE". A null language leaves just "Menu".
				menuIcon.File = "Menu" +  Settings.SelectedLanguageISO?.Split('-').FirstOrDefault()?.ToUpper();
			}
			var menuButton = new ToolbarItem { Text = AppResources.Menu, Icon = menuIcon, Priority = 1, Order = ToolbarItemOrder.Primary };
            menuButton.Clicked += async (sender, args) => await NavigationHelper.ShowMenu();
            ToolbarItems.Add(menuButton);

			// This clears the back-button caption on pages pushed on top of this one.
			NavigationPage.SetBackButtonTitle(this, string.Empty);
		}
	}
}
