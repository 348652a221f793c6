/*
 * Builds the row template for the extras page's list of included services. Each row is a
 * two-column grid with a tinted check icon on the left and a label on the right. The label shows
 * the row item's RENTALCONDITIONNAME value.
 */
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Models;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    public partial class ExtrasPage : Custom.CustomContentPage
    {
        private static DataTemplate CreateIncludingServiceItemTemplate()
        {
            // The factory runs once for each row the list creates, so no controls are shared
            // between rows. Each grid inherits that row's item as its binding context.
            return new DataTemplate(() =>
            {
                var grid = new Grid { ColumnSpacing = 10d };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                // The Auto column shrinks to the 20-unit icon, and the star column gives the rest
                // of the width to the name.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                // The indexer and casts need application resources to hold PrimaryColor as a
                // Color, DividerColor as a Color and H4-Regular as a Style, or building a row
                // throws.
                var checkImage = new TintedImage
                {
                    Source = "Checked",
                    TintColor = (Color)Application.Current.Resources["PrimaryColor"],
                    HeightRequest = 20d,
                    WidthRequest = 20d,
                    VerticalOptions = LayoutOptions.Center
                };
                var imageContainer = new ContentView { Content = checkImage };
                Grid.SetColumn(imageContainer, 0);
                grid.Children.Add(imageContainer);

                var nameLabel = new CustomLabel
                {
                    TextColor = (Color)Application.Current.Resources["DividerColor"],
                    VerticalOptions = LayoutOptions.Center,
                    Style = (Style)Application.Current.Resources["H4-Regular"]
                };
                // The path is resolved against the row item. If the item has no such property, the
                // label stays empty.
                nameLabel.SetBinding(Label.TextProperty, "RENTALCONDITIONNAME");

                var nameContainer = new ContentView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Content = nameLabel
                };
                Grid.SetColumn(nameContainer, 1);
                grid.Children.Add(nameContainer);

                return grid;
            });
        }
    }
}
