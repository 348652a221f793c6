/*
 * Builds one row of a reservation field list: a two-column grid with a bound field name and colon
 * on the left, and a bound value on the right whose tap runs a command from the page. Every label
 * binding reads from the row's own binding context, so each row shows whatever field item it is
 * given.
 */
#pragma warning disable 1591

namespace garleTix.Views {
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	using garleTix.Custom;
	
	
	public partial class ViewReservationPage : global::Rg.Plugins.Popup.Pages.PopupPage {

		private View CreateFieldRow() {
			var nameLabel = new CustomLabel();
			nameLabel.SetBinding(Label.TextProperty, "FieldName");
			nameLabel.TextColor = (Color)FindResource("PrimaryTextColor");
			nameLabel.Style = (Style)FindResource("H4-Regular");

			var separatorLabel = new CustomLabel { Text = ":" };
			separatorLabel.TextColor = (Color)FindResource("PrimaryTextColor");
			// EndAndExpand pushes the colon to the right edge of column 0, so colons line up
			// across rows whatever the name's length.
			separatorLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
			separatorLabel.Style = (Style)FindResource("H4-Regular");

			var nameStack = new StackLayout { Orientation = StackOrientation.Horizontal };
			Grid.SetColumn(nameStack, 0);
			nameStack.Children.Add(nameLabel);
			nameStack.Children.Add(separatorLabel);

			var valueLabel = new CustomLabel();
			valueLabel.SetBinding(Label.TextProperty, "Variable");
			valueLabel.SetBinding(Label.TextColorProperty, "VariableColor");
			valueLabel.SetBinding(CustomLabel.IsUnderlineProperty, "VariableIsClickable", BindingMode.OneWay);
			valueLabel.Style = (Style)FindResource("H4-Regular");

			var tap = new TapGestureRecognizer();
			// The command comes from the binding context of the element named
			// ViewReservationContentPage, not from the row, while the "." parameter passes the
			// row's own item, telling the command which field was tapped.
			tap.SetBinding(TapGestureRecognizer.CommandProperty,
				new Binding("BindingContext.FieldClickCommand", source: this.FindByName<object>("ViewReservationContentPage")));
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			valueLabel.GestureRecognizers.Add(tap);

			var valueView = new ContentView { Content = valueLabel };
			Grid.SetColumn(valueView, 1);

			var grid = new Grid();
			// Star widths 1 and 1.5 split the row 40/60; for example, 300 units gives the name 120
			// and the value 180.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
			grid.Children.Add(nameStack);
			grid.Children.Add(valueView);

			var row = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
			row.Children.Add(grid);
			return row;
		}
	}
}
