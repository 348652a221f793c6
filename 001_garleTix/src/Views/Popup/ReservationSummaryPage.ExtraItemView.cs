/*
 * Builds one horizontal row for an extra item, with name, count and total-price labels bound to
 * properties of the row's binding context. FindResource supplies every color, style and converter,
 * checking the page's own dictionary first and falling back to the application's.
 */
using garleTix.Custom;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views.Popup
{
	public partial class ReservationSummaryPage : PopupPage
	{
		private View CreateExtraItemView ()
		{
			var layout = new StackLayout
			{
				Spacing = 0,
				Orientation = StackOrientation.Horizontal
			};

			var nameLabel = new CustomLabel
			{
				TextColor = (Color)FindResource ("PrimaryTextColor"),
				Style = (Style)FindResource ("H4-Regular")
			};
			nameLabel.SetBinding (Label.TextProperty, new Binding ("ExtraName"));
			layout.Children.Add (nameLabel);

			var countLabel = new CustomLabel
			{
				TextColor = (Color)FindResource ("PrimaryTextColor"),
				Style = (Style)FindResource ("H4-Regular")
			};
			// The leading space and "x" make a count of 3 read " x 3" right after the name.
			countLabel.SetBinding (Label.TextProperty, new Binding ("IncreasableCount", BindingMode.OneWay, stringFormat: " x {0}"));
			countLabel.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IncreasableCountVisible", BindingMode.TwoWay));
			layout.Children.Add (countLabel);

			// EndAndExpand pushes the price label to the row's right edge.
			var priceLabel = new CustomLabel
			{
				TextColor = (Color)FindResource ("PrimaryTextColor"),
				HorizontalOptions = LayoutOptions.EndAndExpand,
				HorizontalTextAlignment = TextAlignment.End,
				Style = (Style)FindResource ("H4-Regular")
			};
			priceLabel.SetBinding (Label.TextProperty, new Binding ("TotalPrice", converter: (IValueConverter)FindResource ("CurrencyConverter")));
			layout.Children.Add (priceLabel);

			return layout;
		}

		private object FindResource (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			// A key missing from both dictionaries makes this indexer throw.
			return Application.Current.Resources[key];
		}
	}
}
