/*
 * Builds the row template for a list of reservation fields, where each row shows a field name and
 * colon on the left and a bound value on the right. Colors and styles come from FindResource,
 * which prefers the page's own resources and falls back to the application's. Tapping a value runs
 * the page-level FieldClickCommand with that row's item as its parameter.
 */
using garleTix.Custom;
using garleTix.ViewModels;
using Microsoft.AppCenter.Analytics;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Timer = System.Timers.Timer;

namespace garleTix.Views
{
    public partial class ViewReservationPage : PopupPage
    {
        private DataTemplate CreateFieldItemTemplate()
        {
            // The factory runs for each displayed item, so every row gets its own views, and their
            // BindingContext is that item.
            return new DataTemplate(() =>
            {
                var fieldNameLabel = new CustomLabel
                {
                    TextColor = (Color)FindResource("PrimaryTextColor"),
                    Style = (Style)FindResource("H4-Regular")
                };
                fieldNameLabel.SetBinding(Label.TextProperty, "FieldName");

                var separatorLabel = new CustomLabel
                {
                    Text = ":",
                    TextColor = (Color)FindResource("PrimaryTextColor"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Style = (Style)FindResource("H4-Regular")
                };

                var nameLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { fieldNameLabel, separatorLabel }
                };
                Grid.SetColumn(nameLayout, 0);

                var valueLabel = new CustomLabel
                {
                    HorizontalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.End,
                    Style = (Style)FindResource("H4-Regular")
                };
                valueLabel.SetBinding(Label.TextProperty, "Variable");
                valueLabel.SetBinding(Label.TextColorProperty, "VariableColor");
                // Underline follows VariableIsClickable one way, so clickable values are marked
                // visually.
                valueLabel.SetBinding(CustomLabel.IsUnderlineProperty, "VariableIsClickable", BindingMode.OneWay);

                var valueTap = new TapGestureRecognizer();
                // The row's own context is the item, so the command is bound through the
                // BindingContext of the element named ViewReservationContentPage; "." then passes
                // the whole item as the parameter.
                valueTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.FieldClickCommand", source: this.FindByName<Element>("ViewReservationContentPage")));
                valueTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                valueLabel.GestureRecognizers.Add(valueTap);

                var valueView = new ContentView { Content = valueLabel };
                Grid.SetColumn(valueView, 1);

                // Star widths 1 and 1.5 split the row 40/60: a 250-wide grid gives 100 and 150.
                var rowGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) }
                    }
                };
                rowGrid.Children.Add(nameLayout);
                rowGrid.Children.Add(valueView);

                return new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children = { rowGrid }
                };
            });
        }

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // Used only when the page has no resources or lacks the key.
            return Application.Current.Resources[key];
        }
    }
}
