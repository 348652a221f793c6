/*
 * Builds in code one horizontal row of the reservation summary's extras list. The row shows the
 * extra's name, a " x {count}" label visible only while IncreasableCountVisible is true, and a
 * currency-converted total at the right edge. Every color, style and converter comes from
 * FindResource.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using garleTix.Custom;

namespace garleTix.Views.Popup
{
	public partial class ReservationSummaryPage : Rg.Plugins.Popup.Pages.PopupPage
	{
		private sealed partial class ExtraRowTemplate
		{
			internal object LoadDataTemplate()
			{
				var layout = new StackLayout
				{
					Spacing = 0,
					Orientation = StackOrientation.Horizontal
				};

				var lbl_extra_name = new CustomLabel();
				lbl_extra_name.SetBinding(Label.TextProperty, new Binding("ExtraName"));
				lbl_extra_name.TextColor = (Color)FindResource("PrimaryTextColor");
				lbl_extra_name.Style = (Style)FindResource("H4-Regular");
				layout.Children.Add(lbl_extra_name);

				var lbl_count = new CustomLabel();
				// With IncreasableCount 3 this shows " x 3"; the leading space is the only gap
				// after the name, because the row's Spacing is 0.
				lbl_count.SetBinding(Label.TextProperty, new Binding("IncreasableCount", BindingMode.OneWay, stringFormat: " x {0}"));
				lbl_count.TextColor = (Color)FindResource("PrimaryTextColor");
				lbl_count.SetBinding(VisualElement.IsVisibleProperty, new Binding("IncreasableCountVisible", BindingMode.TwoWay));
				lbl_count.Style = (Style)FindResource("H4-Regular");
				layout.Children.Add(lbl_count);

				var lbl_total_price = new CustomLabel();
				var currencyConverter = (IValueConverter)FindResource("CurrencyConverter");
				lbl_total_price.SetBinding(Label.TextProperty, new Binding("TotalPrice", converter: currencyConverter));
				lbl_total_price.TextColor = (Color)FindResource("PrimaryTextColor");
				// EndAndExpand gives the price the remaining width, so it sits at the right while
				// the name and count stay left.
				lbl_total_price.HorizontalOptions = LayoutOptions.EndAndExpand;
				lbl_total_price.HorizontalTextAlignment = TextAlignment.End;
				lbl_total_price.Style = (Style)FindResource("H4-Regular");
				layout.Children.Add(lbl_total_price);

				return layout;
			}

			/// <summary>
			/// Entries in parentValues are searched in order and the first VisualElement holding
			/// the key wins. Entries that are not VisualElements are skipped, and a null list falls
			/// through to the application's resources.
			/// </summary>
			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					foreach (var value in parentValues)
					{
						if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
							return resource;
					}
				}

				var application = Application.Current;
				if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out var applicationResource))
					return applicationResource;

				// A key found at neither level stops building the row instead of leaving a label
				// unstyled.
				throw new KeyNotFoundException($"StaticResource not found for key {key}");
			}
		}
	}
}
