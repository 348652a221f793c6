/*
 * Builds, in code, the row view for one reservation field: a two-column grid with the field name
 * and a colon on the left and a bound value on the right. Colors and styles come from the elements
 * in parentValues, or else from application resources. Tapping the value sends the row's own item
 * to the page's FieldClickCommand.
 */
using System.Linq;
using Xamarin.Forms;
using garleTix.Custom;

namespace garleTix.Views
{
	public partial class ViewReservationPage : global::Rg.Plugins.Popup.Pages.PopupPage
	{
		private sealed partial class PageFieldTemplate
		{
			internal object LoadDataTemplate()
			{
				var fieldNameLabel = new CustomLabel();
				fieldNameLabel.SetBinding(Label.TextProperty, "FieldName");
				fieldNameLabel.TextColor = (Color)FindResource("PrimaryTextColor");
				fieldNameLabel.Style = (Style)FindResource("H4-Regular");

				var separatorLabel = new CustomLabel();
				separatorLabel.Text = ":";
				separatorLabel.TextColor = (Color)FindResource("PrimaryTextColor");
				// EndAndExpand pushes the colon to the right edge of column 0, so the colons line
				// up across rows.
				separatorLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
				separatorLabel.Style = (Style)FindResource("H4-Regular");

				var fieldNameLayout = new StackLayout();
				Grid.SetColumn(fieldNameLayout, 0);
				fieldNameLayout.Orientation = StackOrientation.Horizontal;
				fieldNameLayout.Children.Add(fieldNameLabel);
				fieldNameLayout.Children.Add(separatorLabel);

				var valueLabel = new CustomLabel();
				valueLabel.SetBinding(Label.TextProperty, "Variable");
				valueLabel.SetBinding(Label.TextColorProperty, "VariableColor");
				// The value is underlined only when its item marks it clickable.
				valueLabel.SetBinding(CustomLabel.IsUnderlineProperty, "VariableIsClickable", BindingMode.OneWay);
				valueLabel.Style = (Style)FindResource("H4-Regular");

				var tapGesture = new TapGestureRecognizer();
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
					new Binding("BindingContext.FieldClickCommand", source: FindPage()?.FindByName<object>("ViewReservationContentPage")));
				// The "." path passes the whole bound item as the command parameter.
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				valueLabel.GestureRecognizers.Add(tapGesture);

				var valueView = new ContentView();
				Grid.SetColumn(valueView, 1);
				valueView.Content = valueLabel;

				var grid = new Grid();
				// With widths of 1 and 1.5 stars, the name column takes 1/2.5 = 40% of the width
				// and the value column takes 60%.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
				grid.Children.Add(fieldNameLayout);
				grid.Children.Add(valueView);

				var layout = new StackLayout();
				layout.HorizontalOptions = LayoutOptions.FillAndExpand;
				layout.Children.Add(grid);
				return layout;
			}

			private ViewReservationPage FindPage()
			{
				// Picks the first ViewReservationPage found in parentValues.
				return parentValues?.OfType<ViewReservationPage>().FirstOrDefault();
			}

			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					// Elements are checked in the order of parentValues. The first one whose
					// resources hold the key wins.
					foreach (var element in parentValues.OfType<VisualElement>())
					{
						if (element.Resources != null && element.Resources.TryGetValue(key, out var value))
							return value;
					}
				}
				return Application.Current.Resources[key];
			}
		}

		private sealed partial class PageFieldTemplate
		{
			/// <summary>
			/// Used by FindPage and FindResource.
			/// </summary>
			internal object[] parentValues;
			internal global::garleTix.Views.ViewReservationPage root;
		}
	}
}
