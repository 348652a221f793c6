/*
 * Builds the visual tree for one row of a list of extras: a check mark, the extra's name with an
 * optional count, its price and a per-day status, all data-bound to the row's binding context.
 * Styles, colors and converters come from FindResource, which looks first through the elements in
 * parentValues and then through the application's resources. Each call to LoadDataTemplate builds
 * a new, separate tree, so every row gets its own controls.
 */
#pragma warning disable 1591

using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;

namespace garleTix.Views {
    
    
    public partial class ExtrasPage : global::garleTix.Custom.CustomContentPage {

        private sealed partial class ExtraRowTemplate {

            /// <summary>
            /// Lays out four columns inside a StackLayout: an auto-width check column, then star
            /// columns weighted 4:2:1. For example, if 700 units remain after the check column and
            /// the three 10-unit gaps, the name, price and per-day columns get 400, 200 and 100.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var itemLayout = new StackLayout {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var itemGrid = new Grid {
                    ColumnSpacing = 10.0d
                };
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                // The check column holds two 20x20 tinted images stacked with no spacing. Both
                // bind their visibility to IsChecked, but the unchecked image goes through the
                // BoolConverter resource and the checked image binds directly.
                var checkView = new ContentView();
                Grid.SetColumn(checkView, 0);
                var checkLayout = new StackLayout {
                    Spacing = 0.0d,
                    VerticalOptions = LayoutOptions.Center
                };

                var uncheckedImage = new TintedImage {
                    Source = "Unchecked",
                    TintColor = (Color)FindResource("SecondaryTextColor"),
                    HeightRequest = 20.0d,
                    WidthRequest = 20.0d,
                    VerticalOptions = LayoutOptions.Center
                };
                uncheckedImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsChecked", BindingMode.OneWay, (IValueConverter)FindResource("BoolConverter")));
                checkLayout.Children.Add(uncheckedImage);

                var checkedImage = new TintedImage {
                    Source = "Checked",
                    TintColor = (Color)FindResource("PrimaryColor"),
                    HeightRequest = 20.0d,
                    WidthRequest = 20.0d,
                    VerticalOptions = LayoutOptions.Center
                };
                checkedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChecked", BindingMode.OneWay));
                checkLayout.Children.Add(checkedImage);

                checkView.Content = checkLayout;
                itemGrid.Children.Add(checkView);

                var nameView = new ContentView();
                Grid.SetColumn(nameView, 1);
                // The name column has an inner grid. The star column gives the name whatever width
                // the auto-sized count label leaves, so a long name is cut in the middle rather
                // than pushing the count out.
                var nameGrid = new Grid {
                    ColumnSpacing = 0.0d
                };
                nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var nameLabel = new global::garleTix.Custom.CustomLabel();
                Grid.SetColumn(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, new Binding("ExtraName"));
                nameLabel.TextColor = (Color)FindResource("PrimaryTextColor");
                nameLabel.VerticalOptions = LayoutOptions.Center;
                nameLabel.LineBreakMode = LineBreakMode.MiddleTruncation;
                nameLabel.Style = (Style)FindResource("H4-Regular");
                nameGrid.Children.Add(nameLabel);

                var countLabel = new global::garleTix.Custom.CustomLabel();
                Grid.SetColumn(countLabel, 1);
                // With IncreasableCount of 3, the format gives the text " x3"; the leading space
                // separates it from the name.
                countLabel.SetBinding(Label.TextProperty, new Binding("IncreasableCount", BindingMode.OneWay, stringFormat: " x{0}"));
                countLabel.TextColor = (Color)FindResource("SecondaryTextColor");
                countLabel.VerticalOptions = LayoutOptions.Center;
                countLabel.HorizontalOptions = LayoutOptions.Start;
                countLabel.HorizontalTextAlignment = TextAlignment.Start;
                // The count label is shown or hidden by the row's IncreasableCountVisible value
                // rather than by the count itself.
                countLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IncreasableCountVisible", BindingMode.TwoWay));
                countLabel.Style = (Style)FindResource("H5-Regular");
                nameGrid.Children.Add(countLabel);

                nameView.Content = nameGrid;
                itemGrid.Children.Add(nameView);

                var priceView = new ContentView {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(priceView, 2);
                var priceLabel = new global::garleTix.Custom.CustomLabel();
                // The raw Price value is turned into display text by the CurrencyConverter
                // resource.
                priceLabel.SetBinding(Label.TextProperty,
                    new Binding("Price", converter: (IValueConverter)FindResource("CurrencyConverter")));
                priceLabel.TextColor = (Color)FindResource("SecondaryTextColor");
                priceLabel.VerticalOptions = LayoutOptions.Center;
                priceLabel.HorizontalOptions = LayoutOptions.Start;
                priceLabel.HorizontalTextAlignment = TextAlignment.Start;
                priceLabel.Style = (Style)FindResource("H4-Regular");
                priceView.Content = priceLabel;
                itemGrid.Children.Add(priceView);

                var perDayView = new ContentView {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(perDayView, 3);
                var perDayLabel = new global::garleTix.Custom.CustomLabel();
                perDayLabel.SetBinding(Label.TextProperty, new Binding("ExtraPerDayStatus"));
                perDayLabel.TextColor = (Color)FindResource("SecondaryTextColor");
                perDayLabel.VerticalOptions = LayoutOptions.Center;
                perDayLabel.HorizontalOptions = LayoutOptions.Start;
                perDayLabel.HorizontalTextAlignment = TextAlignment.Start;
                perDayLabel.Style = (Style)FindResource("H5-Regular");
                perDayView.Content = perDayLabel;
                itemGrid.Children.Add(perDayView);

                itemLayout.Children.Add(itemGrid);
                return itemLayout;
            }

            /// <summary>
            /// Returns the first match for key, checking each parent that is a VisualElement with a
            /// Resources dictionary in the order parentValues lists them, and only then the
            /// application-wide resources. A key found nowhere throws KeyNotFoundException, which
            /// stops the row from being built. A value of the wrong type makes the cast at the call
            /// site throw.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }
                // Application.Current and its Resources are each checked for null, so lookups made
                // with no running application, or one without resources, end in the exception
                // below.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                throw new System.Collections.Generic.KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}

#pragma warning restore 1591
