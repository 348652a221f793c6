/*
 * Builds the car list page in code: a list bound to the view model's List sits above a bar whose
 * taps run FilterCommand, with a VIP status view layered on top when Settings.IsVIP.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Custom;
using garleTix.Extensions;
using garleTix.Views.CustomView;
using garleTix.Helpers;
using Plugin.CrossPlatformTintedImage.Abstractions;

namespace garleTix.Views
{
    public partial class CarListPage : CustomContentPage
    {
        private void InitializeComponent()
        {
            CarListContentPage = this;
            Title = (string)Translate("SelectCar");
            BackgroundColor = (Color)Application.Current.Resources["PrimaryColor"];

            CarsListView = new ListView(ListViewCachingStrategy.RetainElement)
            {
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = (Color)Application.Current.Resources["PrimaryColor"]
            };
            CarsListView.SetBinding(ListView.ItemsSourceProperty, new Binding("List", BindingMode.OneWay));
            CarsListView.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsRefresh", BindingMode.OneWay, (IValueConverter)Application.Current.Resources["BoolConverter"]));
            CarsListView.ItemSelected += ListView_OnItemSelected;
            CarsListView.ItemAppearing += ListView_OnItemAppearing;

            var vipSpacer = new ContentView
            {
                HeightRequest = 50,
                BackgroundColor = Color.Transparent
            };
            vipSpacer.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", BindingMode.OneWay, source: Settings.IsVIP));
            var header = new Grid { BackgroundColor = Color.Transparent };
            header.Children.Add(vipSpacer);
            CarsListView.Header = header;

            CarsListView.Footer = new Grid
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 50
            };

            CarsListView.ItemTemplate = new DataTemplate(new CarItemTemplate { root = this }.LoadDataTemplate);

            var listGrid = new Grid();
            Grid.SetRow(listGrid, 0);
            listGrid.Children.Add(CarsListView);
            listGrid.Children.Add(new WhatsappView
            {
                Margin = new Thickness(0, 0, 30, 10),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            });

            var filterIcon = new TintedImage
            {
                Source = ImageSource.FromFile("Filter.png"),
                TintColor = Color.White,
                HeightRequest = 25,
                WidthRequest = 25,
                VerticalOptions = LayoutOptions.Center
            };

            var filterLabel = new CustomLabel
            {
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)Application.Current.Resources["H4-Regular"]
            };
            filterLabel.SetBinding(Label.TextProperty,
                new Binding(".", converter: (IValueConverter)Application.Current.Resources["ToUpperConverter"], source: Translate("Filter")));

            var filterTapArea = new StackLayout();
            var filterTap = new TapGestureRecognizer();
            filterTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.FilterCommand", source: this));
            filterTapArea.GestureRecognizers.Add(filterTap);

            var filterContent = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 10
            };
            filterContent.Children.Add(filterIcon);
            filterContent.Children.Add(filterLabel);
            filterContent.Children.Add(filterTapArea);

            var filterOverlay = new Grid();
            var filterOverlayTap = new TapGestureRecognizer();
            filterOverlayTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.FilterCommand", source: this));
            filterOverlay.GestureRecognizers.Add(filterOverlayTap);

            var filterBar = new Grid
            {
                Padding = new Thickness(0, 12),
                BackgroundColor = (Color)Application.Current.Resources["ButtonColor"]
            };
            Grid.SetRow(filterBar, 1);
            filterBar.Children.Add(filterContent);
            filterBar.Children.Add(filterOverlay);

            var contentGrid = new Grid { RowSpacing = 0 };
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.Children.Add(listGrid);
            contentGrid.Children.Add(filterBar);

            var rootGrid = new Grid();
            rootGrid.Children.Add(contentGrid);
            rootGrid.Children.Add(new VIPStatusView
            {
                IsVisible = Settings.IsVIP,
                VerticalOptions = LayoutOptions.Start
            });

            Content = rootGrid;
        }

        /// <summary>
        /// Uses TranslateExtension from code with a null service provider; callers cast the object
        /// it returns, as Title does to string.
        /// </summary>
        private static object Translate(string text)
        {
            return new TranslateExtension { Text = text }.ProvideValue(null);
        }
    }
}
