/*
 * Builds, in code, a reusable row template with two columns. The left column shows the item's
 * FieldName followed by a colon. The right column shows the item's Variable, with its colour and
 * underline taken from the same item. Tapping the value sends the item to FieldClickCommand on the
 * page's binding context. Colours and styles are looked up on the page first, then on the
 * application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using garleTix.Custom;

namespace garleTix.Views
{
    [XamlFilePath("Views\\ViewReservationPage.xaml")]
    public partial class ViewReservationPage : PopupPage
    {
        private object GetResource(string key)
        {
            // Page-level keys win over application-level keys with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private DataTemplate CreateFieldTemplate()
        {
            // The factory runs once for each row it creates, so each row gets its own labels and
            // tap gesture.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                // Star weights of 1 and 1.5 give the name column 2/5 of the width and the value
                // column 3/5, for example 120 and 180 out of 300.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });

                var nameStack = new StackLayout { Orientation = StackOrientation.Horizontal };
                Grid.SetColumn(nameStack, 0);

                var nameLabel = new CustomLabel
                {
                    TextColor = (Color)GetResource("PrimaryTextColor"),
                    Style = (Style)GetResource("H4-Regular")
                };
                nameLabel.SetBinding(Label.TextProperty, new Binding("FieldName"));
                nameStack.Children.Add(nameLabel);

                // EndAndExpand pushes the colon to the right edge of the name column, so colons
                // line up across rows.
                var separatorLabel = new CustomLabel
                {
                    Text = ":",
                    TextColor = (Color)GetResource("PrimaryTextColor"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Style = (Style)GetResource("H4-Regular")
                };
                nameStack.Children.Add(separatorLabel);
                grid.Children.Add(nameStack);

                var valueView = new ContentView();
                Grid.SetColumn(valueView, 1);

                var valueLabel = new CustomLabel
                {
                    Style = (Style)GetResource("H4-Regular")
                };
                valueLabel.SetBinding(Label.TextProperty, new Binding("Variable"));
                valueLabel.SetBinding(Label.TextColorProperty, new Binding("VariableColor"));
                // The underline appears only when the item marks its value as clickable.
                valueLabel.SetBinding(CustomLabel.IsUnderlineProperty, new Binding("VariableIsClickable", BindingMode.OneWay));

                var tapGesture = new TapGestureRecognizer();
                // The row's own binding context is the item, so the command is read from the named
                // page's BindingContext instead.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.FieldClickCommand", source: ViewReservationContentPage));
                // The path "." passes the whole item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                valueLabel.GestureRecognizers.Add(tapGesture);

                valueView.Content = valueLabel;
                grid.Children.Add(valueView);

                var container = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
                container.Children.Add(grid);
                return container;
            });
        }
    }
}
