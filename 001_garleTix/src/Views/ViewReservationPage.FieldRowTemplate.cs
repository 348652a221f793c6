/*
 * Builds the row template for the reservation popup's field list, where each row is a two-column
 * grid with a "name :" pair on the left and a bound value on the right. Tapping a value sends that
 * row's item to a command on the page's binding context. Colours and styles are looked up in the
 * page resources first, then in the application resources.
 */
using FFImageLoading;
using FFImageLoading.Forms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using garleTix.Custom;
using garleTix.Extensions;


namespace garleTix.Views
{
    public partial class ViewReservationPage
        : Rg.Plugins.Popup.Pages.PopupPage
    {
        private DataTemplate CreateFieldRowTemplate()
        {
            // The factory runs once for each row the template creates, so every row gets its own
            // labels and gesture.
            return new DataTemplate(() =>
            {
                var fieldNameLabel = new CustomLabel
                {
                    TextColor = (Color)FindStaticResource("PrimaryTextColor"),
                    Style = (Style)FindStaticResource("H4-Regular")
                };
                fieldNameLabel.SetBinding(Label.TextProperty, "FieldName");

                // EndAndExpand pushes the colon to the right edge of the name column, so colons
                // line up across rows.
                var separatorLabel = new CustomLabel
                {
                    Text = ":",
                    TextColor = (Color)FindStaticResource("PrimaryTextColor"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Style = (Style)FindStaticResource("H4-Regular")
                };

                var nameStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { fieldNameLabel, separatorLabel }
                };
                Grid.SetColumn(nameStack, 0);

                var valueLabel = new CustomLabel();
                valueLabel.SetBinding(Label.TextProperty, "Variable");
                valueLabel.SetBinding(Label.TextColorProperty, "VariableColor");
                // Only the underline follows VariableIsClickable; the tap gesture below is
                // attached to every row.
                valueLabel.SetBinding(CustomLabel.IsUnderlineProperty, "VariableIsClickable", BindingMode.OneWay);
                valueLabel.Style = (Style)FindStaticResource("H4-Regular");

                var tapGesture = new TapGestureRecognizer();
                // The command comes from the named page element rather than from the row's own
                // binding context, which holds the row item.
                tapGesture.SetBinding(
                    TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.FieldClickCommand", source: this.FindByName<object>("ViewReservationContentPage")));
                // The "." path passes the row item itself as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                valueLabel.GestureRecognizers.Add(tapGesture);

                var valueView = new ContentView { Content = valueLabel };
                Grid.SetColumn(valueView, 1);

                var grid = new Grid();
                // The star widths 1 and 1.5 give the name column 1/2.5 = 40% of the row width and
                // the value column 60%.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
                grid.Children.Add(nameStack);
                grid.Children.Add(valueView);

                return new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children = { grid }
                };
            });
        }

        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;

            // The ResourceDictionary indexer throws when a key is found in neither dictionary.
            return Application.Current.Resources[key];
        }
    }
}
