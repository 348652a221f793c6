/*
 * Shows a list of cars for a vehicle request: the constructor adds a menu toolbar button and binds
 * a view model built from that request, and the list handlers pass taps to the view model and ask
 * it for more data at the list's end.
 */
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models.Request;
using garleTix.Resx;
using garleTix.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarListPage : CustomContentPage
    {
        private readonly CarListPageViewModel _viewModel;
        public CarListPage(VehicleRequest vehicleRequest)
        {
            InitializeComponent();

            var img = new FileImageSource { File = "Menu.png" };

            // For VIP users the icon name takes the upper-cased first part of the language code,
            // so "en-US" gives "MenuEN".
            if (Settings.IsVIP)
                img.File = $"Menu{Settings.SelectedLanguageISO?.Split('-')?.FirstOrDefault()?.ToUpper()}";

            var tb = new ToolbarItem
            {
                Text = AppResources.Menu,
                Icon = img,
                Priority = 1,
                Order = ToolbarItemOrder.Primary
            };

            tb.Clicked += OnMenuButtonClicked;

            ToolbarItems.Add(tb);

            NavigationPage.SetBackButtonTitle(this, string.Empty);

            _viewModel = new CarListPageViewModel(vehicleRequest);
            BindingContext = _viewModel;
        }

        private void ListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var myListView = sender as ListView;
            if (myListView == null) return;
            _viewModel.ItemSelectedCommand.Execute(e.SelectedItem);
            // Clearing the selection lets the same row be tapped again, though it raises this
            // handler once more with a null item.
            myListView.SelectedItem = null;
        }

        private void ListView_OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var item = e.Item as CarListBinding;
            if (item == null)
                return;

            // Compares by reference, so only the currently last loaded item triggers loading the
            // next batch.
            if (item == _viewModel.List.Last())
            {
                _viewModel.BringData();
            }
        }
    }
}
