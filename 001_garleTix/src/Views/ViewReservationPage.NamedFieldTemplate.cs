/*
 * Builds in code the view for one name/value row of the reservation popup. The left column shows
 * the field name and a colon, and the right column shows a bound value that runs a page command
 * when tapped. Styles and colours are looked up first through the parentValues chain and then in
 * the application resources. parentValues must be set before LoadDataTemplate runs, or the lookups
 * throw on the null array.
 */
using garleTix.Custom;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace garleTix.Views
{
    public partial class ViewReservationPage : PopupPage
    {
	    sealed class NamedFieldTemplate {
		    internal object[] parentValues;

		    internal object LoadDataTemplate () {
			    StackLayout stackLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
			    Grid grid = new Grid { };
			    // Star widths 1 and 1.5 split the row 40/60, so a 250-unit row gives 100 to the
			    // name and 150 to the value.
			    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });

			    StackLayout fieldLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			    Grid.SetColumn(fieldLayout, 0);

			    CustomLabel customLabel = new CustomLabel { };
			    customLabel.SetBinding(Label.TextProperty, "FieldName");
			    customLabel.TextColor = (Color)FindResource("PrimaryTextColor");
			    customLabel.Style = (Style)FindResource("H4-Regular");
			    fieldLayout.Children.Add(customLabel);

			    CustomLabel customLabel_1 = new CustomLabel { Text = ":" };
			    customLabel_1.TextColor = (Color)FindResource("PrimaryTextColor");
			    // EndAndExpand pushes the colon to the right edge of the name column, so colons
			    // line up across rows of differing name lengths.
			    customLabel_1.HorizontalOptions = LayoutOptions.EndAndExpand;
			    customLabel_1.Style = (Style)FindResource("H4-Regular");
			    fieldLayout.Children.Add(customLabel_1);
			    grid.Children.Add(fieldLayout);

			    ContentView contentView = new ContentView { };
			    Grid.SetColumn(contentView, 1);

			    CustomLabel customLabel_2 = new CustomLabel { };
			    customLabel_2.SetBinding(Label.TextProperty, "Variable");
			    customLabel_2.SetBinding(Label.TextColorProperty, "VariableColor");
			    // The underline follows VariableIsClickable, so only clickable values look like
			    // links.
			    customLabel_2.SetBinding(CustomLabel.IsUnderlineProperty, "VariableIsClickable", BindingMode.TwoWay);
			    customLabel_2.Style = (Style)FindResource("H4-Regular");

			    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer { };
			    // The command comes from the binding context of the element named
			    // ViewReservationContentPage, not from this row's item.
			    tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.FieldClickCommand", source: FindByName("ViewReservationContentPage")));
			    // The row's own item is passed as the parameter, so the command knows which field
			    // was tapped.
			    tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			    customLabel_2.GestureRecognizers.Add(tapGestureRecognizer);

			    contentView.Content = customLabel_2;
			    grid.Children.Add(contentView);
			    stackLayout.Children.Add(grid);
			    return stackLayout;
		    }

		    object FindResource (string key) {
			    // Parents are searched in order, and the first dictionary holding the key wins.
			    foreach (object parent in parentValues) {
				    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
					    return value;
			    }
			    return Application.Current.Resources[key];
		    }

		    object FindByName (string name) {
			    // Returns the first match from any parent's name scope, or null if none has it.
			    foreach (object parent in parentValues) {
				    if (parent is BindableObject bindable) {
					    INameScope scope = NameScope.GetNameScope(bindable);
					    object found = scope?.FindByName(name);
					    if (found != null)
						    return found;
				    }
			    }
			    return null;
		    }
	    }

	    sealed class EmptyFieldTemplate {
		    internal object[] parentValues;
		    internal ViewReservationPage root;
	    }
    }
}
