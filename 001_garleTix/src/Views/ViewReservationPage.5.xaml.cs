using AiForms.Layouts;
using garleTix.Converter;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Messages;
using garleTix.Messages.SubMessages;
using garleTix.Models;
using garleTix.Resources;
using garleTix.Resources.Languages;
using garleTix.ViewModel;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewReservationPage : PopupPage
    {
        /// <summary>
        /// Page-level resources win over application-level ones with the same key. A key missing
        /// from both throws from the application dictionary's indexer.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private DataTemplate CreateFieldTemplate()
        {
            // The factory runs once per item, so every row gets its own controls.
            return new DataTemplate(() =>
            {
                var fieldNameLabel = new CustomLabel
                {
                    TextColor = (Color)FindStaticResource("PrimaryTextColor"),
                    Style = (Style)FindStaticResource("H4-Regular")
                };
                fieldNameLabel.SetBinding(Label.TextProperty, "FieldName");

                var separatorLabel = new CustomLabel
                {
                    Text = ":",
                    TextColor = (Color)FindStaticResource("PrimaryTextColor"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Style = (Style)FindStaticResource("H4-Regular")
                };

                var fieldNameLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { fieldNameLabel, separatorLabel }
                };
                Grid.SetColumn(fieldNameLayout, 0);

                var variableLabel = new CustomLabel();
                variableLabel.SetBinding(Label.TextProperty, "Variable");
                variableLabel.SetBinding(Label.TextColorProperty, "VariableColor");
                variableLabel.SetBinding(CustomLabel.IsUnderlineProperty, "VariableIsClickable", BindingMode.OneWay);
                variableLabel.Style = (Style)FindStaticResource("H4-Regular");

                var tapGesture = new TapGestureRecognizer();
                // A row's own binding context is its field item, so the command is read from the
                // context of the element named ViewReservationContentPage.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.FieldClickCommand", source: this.FindByName<Element>("ViewReservationContentPage")));
                // "." passes the whole field item, not just its text, to the command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                variableLabel.GestureRecognizers.Add(tapGesture);

                var variableContainer = new ContentView
                {
                    Content = variableLabel
                };
                Grid.SetColumn(variableContainer, 1);

                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                // Star widths 1 and 1.5 split the row 40% for the name and 60% for the value.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
                grid.Children.Add(fieldNameLayout);
                grid.Children.Add(variableContainer);

                return new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children = { grid }
                };
            });
        }
    }
}
