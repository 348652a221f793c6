/*
 * Builds the row template for the extras list and looks up by key the colours, styles and
 * converters it uses. Each row is a four-column grid holding a pair of check icons, the extra's
 * name with an optional count, its price and a per-day status text, all bound to properties of the
 * row's item. FindResource searches the page's own resources before the application's, so a
 * page-level entry with the same key takes precedence.
 */
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.ViewModels;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    public partial class ExtrasPage : CustomContentPage
    {
        /// <summary>
        /// Returns a template whose factory runs each time the list creates a row, so every row
        /// gets its own controls, and their bindings resolve against that row's item as
        /// BindingContext.
        /// </summary>
        private DataTemplate CreateExtraItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var rowLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                // The first column sizes to the check icons and the other three split what remains
                // 4:2:1. For example, a 400-wide row minus a 20-wide icon column and three 10-unit
                // gaps leaves 350, giving 200 to the name, 100 to the price and 50 to the per-day
                // status.
                var rowGrid = new Grid { ColumnSpacing = 10 };
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                // Selection state
                var checkContainer = new ContentView();
                Grid.SetColumn(checkContainer, 0);

                var checkLayout = new StackLayout
                {
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Center
                };

                // Both icons are 20 by 20 so the first column stays narrow; only their tint
                // differs, secondary text colour here and primary colour for the checked one.
                var uncheckedImage = new TintedImage
                {
                    Source = ImageSource.FromFile("Unchecked"),
                    TintColor = (Color)FindResource("SecondaryTextColor"),
                    HeightRequest = 20,
                    WidthRequest = 20,
                    VerticalOptions = LayoutOptions.Center
                };
                // Both images follow the same IsChecked flag: this one through the BoolConverter
                // resource, while the checked image below binds it directly and shows exactly when
                // IsChecked is true.
                uncheckedImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsChecked", BindingMode.OneWay, (IValueConverter)FindResource("BoolConverter")));
                checkLayout.Children.Add(uncheckedImage);

                var checkedImage = new TintedImage
                {
                    Source = ImageSource.FromFile("Checked"),
                    TintColor = (Color)FindResource("PrimaryColor"),
                    HeightRequest = 20,
                    WidthRequest = 20,
                    VerticalOptions = LayoutOptions.Center
                };
                checkedImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsChecked", BindingMode.OneWay));
                checkLayout.Children.Add(checkedImage);

                checkContainer.Content = checkLayout;
                rowGrid.Children.Add(checkContainer);

                // Name and quantity
                var nameContainer = new ContentView();
                Grid.SetColumn(nameContainer, 1);

                // The name takes the star column and the count the auto column, so the count keeps
                // its full width and a long name is cut in the middle instead.
                var nameGrid = new Grid { ColumnSpacing = 0 };
                nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var nameLabel = new CustomLabel();
                Grid.SetColumn(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, new Binding("ExtraName"));
                nameLabel.TextColor = (Color)FindResource("PrimaryTextColor");
                nameLabel.VerticalOptions = LayoutOptions.Center;
                nameLabel.LineBreakMode = LineBreakMode.MiddleTruncation;
                nameLabel.Style = (Style)FindResource("H4-Regular");
                nameGrid.Children.Add(nameLabel);

                var countLabel = new CustomLabel();
                Grid.SetColumn(countLabel, 1);
                // The format puts a space and an x before the value, so a count of 3 appears as "
                // x3" right after the name.
                countLabel.SetBinding(Label.TextProperty,
                    new Binding("IncreasableCount", BindingMode.OneWay, stringFormat: " x{0}"));
                countLabel.TextColor = (Color)FindResource("SecondaryTextColor");
                countLabel.VerticalOptions = LayoutOptions.Center;
                countLabel.HorizontalOptions = LayoutOptions.Start;
                countLabel.HorizontalTextAlignment = TextAlignment.Start;
                countLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IncreasableCountVisible", BindingMode.TwoWay));
                countLabel.Style = (Style)FindResource("H5-Regular");
                nameGrid.Children.Add(countLabel);

                nameContainer.Content = nameGrid;
                rowGrid.Children.Add(nameContainer);

                // Price
                var priceContainer = new ContentView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(priceContainer, 2);

                var priceLabel = new CustomLabel();
                // The price text is whatever the CurrencyConverter resource produces from the
                // bound Price value.
                priceLabel.SetBinding(Label.TextProperty,
                    new Binding("Price", converter: (IValueConverter)FindResource("CurrencyConverter")));
                priceLabel.TextColor = (Color)FindResource("SecondaryTextColor");
                priceLabel.VerticalOptions = LayoutOptions.Center;
                priceLabel.HorizontalOptions = LayoutOptions.Start;
                priceLabel.HorizontalTextAlignment = TextAlignment.Start;
                priceLabel.Style = (Style)FindResource("H4-Regular");

                priceContainer.Content = priceLabel;
                rowGrid.Children.Add(priceContainer);

                // Per-day status
                var perDayContainer = new ContentView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(perDayContainer, 3);

                var perDayLabel = new CustomLabel();
                perDayLabel.SetBinding(Label.TextProperty, new Binding("ExtraPerDayStatus"));
                perDayLabel.TextColor = (Color)FindResource("SecondaryTextColor");
                perDayLabel.VerticalOptions = LayoutOptions.Center;
                perDayLabel.HorizontalOptions = LayoutOptions.Start;
                perDayLabel.HorizontalTextAlignment = TextAlignment.Start;
                perDayLabel.Style = (Style)FindResource("H5-Regular");

                perDayContainer.Content = perDayLabel;
                rowGrid.Children.Add(perDayContainer);

                rowLayout.Children.Add(rowGrid);
                return rowLayout;
            });
        }

        /// <summary>
        /// Callers cast the returned object straight to Color, Style or IValueConverter, so a
        /// missing key or a value of the wrong type fails while the template is building a row, not
        /// when the page loads.
        /// </summary>
        private object FindResource(string key)
        {
            // The null check lets pages without their own dictionary fall through to the
            // application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The ResourceDictionary indexer throws KeyNotFoundException when the application has
            // no entry for the key either.
            return Application.Current.Resources[key];
        }
    }
}
