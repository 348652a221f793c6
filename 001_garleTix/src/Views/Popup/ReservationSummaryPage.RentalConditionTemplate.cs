/*
 * Builds in code a data template for rental condition rows and resolves named resources like a
 * StaticResource lookup, checking the page's resources before the application's.
 */
using System;
using Xamarin.Forms;
namespace garleTix.Views.Popup
{
	public partial class ReservationSummaryPage : global::Rg.Plugins.Popup.Pages.PopupPage
	{
		private DataTemplate CreateRentalConditionTemplate ()
		{
			// The factory runs once per created item, so each row gets its own grid and label, and
			// both resource lookups repeat per row.
			return new DataTemplate (() => {
				global::Xamarin.Forms.Grid refGrid = new global::Xamarin.Forms.Grid ();
				global::garleTix.Custom.CustomLabel customLabel = new global::garleTix.Custom.CustomLabel ();
				customLabel.SetBinding (Label.TextProperty, "RENTALCONDITIONNAME");
				customLabel.TextColor = (Color)FindStaticResource ("PrimaryTextColor");
				customLabel.VerticalOptions = LayoutOptions.Center;
				customLabel.Style = (Style)FindStaticResource ("H4-Regular");
				refGrid.Children.Add (customLabel);
				return refGrid;
			});
		}

		private object FindStaticResource (string key)
		{
			object value;
			// Page resources win over application resources that share a key.
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			// A key missing at both levels throws when a row is created.
			throw new InvalidOperationException ("StaticResource not found for key " + key);
		}
	}
}
