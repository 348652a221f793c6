/*
 * Builds the reservation summary popup in code instead of XAML. It has a full-page background
 * color and a scrollable white card with title and value rows bound to the page's BindingContext,
 * the included services, extras and insurances lists, and Change and Ok buttons bound to its
 * commands. Field makes a two-column title and value row, and Section makes a titled repeating
 * list that a bound flag can hide.
 */
using AiForms.Layouts;
using garleTix.Custom;
using garleTix.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views.Popup
{
    public partial class ReservationSummaryPage
    {
        private sealed partial class ExtraRowTemplate
        {
            internal object[] parentValues;
        }

        /// <summary>
        /// The summary card: places, dates, car, daily price times days, one-way fee, included services,
        /// extras, insurances and total, with Change (ChangeCommand) and OK (OkayCommand).
        /// </summary>
        private void InitializeComponent()
        {
            BackgroundColor = Color.FromHex("#cc000000");
            var currency = (IValueConverter)FindStaticResource("CurrencyConverter");

            var oneWayFee = Field("OneWayFee", "OneWayFee", currency);
            oneWayFee.SetBinding(VisualElement.IsVisibleProperty, "OneWayFeeVisible");

            var change = new Button { Text = Translate("Change"), TextColor = Color.White, BackgroundColor = (Color)FindStaticResource("ButtonColor") };
            change.SetBinding(Button.CommandProperty, "ChangeCommand");
            var okay = new Button { Text = Translate("Ok"), TextColor = Color.White, BackgroundColor = (Color)FindStaticResource("ButtonColor") };
            okay.SetBinding(Button.CommandProperty, "OkayCommand");
            var buttons = new Grid();
            buttons.Children.Add(change, 0, 0);
            buttons.Children.Add(okay, 1, 0);

            var rows = new StackLayout { Spacing = 8 };
            rows.Children.Add(new CustomLabel { Text = Translate("ReservationSummary"), TextColor = (Color)FindStaticResource("PrimaryTextColor"), HorizontalTextAlignment = TextAlignment.Center, Style = (Style)FindStaticResource("H3-Regular") });
            rows.Children.Add(Field("PickupLocation", "PickupLocation"));
            rows.Children.Add(Field("PickupDateTime", "PickupDateAndTime"));
            rows.Children.Add(Field("ReturnLocation", "ReturnLocation"));
            rows.Children.Add(Field("ReturnDateTime", "ReturnDateAndTime"));
            rows.Children.Add(Field("VehicleClass", "VehicleClass"));
            rows.Children.Add(Field("RentalAmount", "DailyPrice"));
            rows.Children.Add(Field("", "TotalPriceMultiplcationWithDaily", currency));
            rows.Children.Add(oneWayFee);
            rows.Children.Add(Section("IncludingServices", "IncludingServicesList", CreateRentalConditionTemplate(), null));
            rows.Children.Add(Section("Extras", "ExtrasList", new DataTemplate(CreateExtraItemView), "HasExtra"));
            rows.Children.Add(Section("Insurances", "InsurancesList", new DataTemplate(CreateExtraItemView), "HasInsurances"));
            rows.Children.Add(Field("TotalPrice", "TotalPrice", currency));
            rows.Children.Add(buttons);

            Content = new ScrollView
            {
                Content = new CustomFrame { BackgroundColor = Color.White, CornerRadius = 5, Padding = 15, Margin = new Thickness(15, 40), Content = rows }
            };
        }

        /// <summary>
        /// An empty titleKey gives an untitled row, since Translate returns "" for it.
        /// </summary>
        private View Field(string titleKey, string path, IValueConverter converter = null)
        {
            var value = new CustomLabel { TextColor = (Color)FindStaticResource("PrimaryTextColor"), HorizontalTextAlignment = TextAlignment.End, Style = (Style)FindStaticResource("H4-Regular") };
            value.SetBinding(Label.TextProperty, new Binding(path, converter: converter));
            var row = new Grid();
            row.Children.Add(new CustomLabel { Text = Translate(titleKey), TextColor = (Color)FindStaticResource("SecondaryTextColor"), Style = (Style)FindStaticResource("H4-Regular") }, 0, 0);
            row.Children.Add(value, 1, 0);
            return row;
        }

        private View Section(string titleKey, string listPath, DataTemplate itemTemplate, string visiblePath)
        {
            var items = new RepeatableStack { ItemTemplate = itemTemplate };
            items.SetBinding(RepeatableStack.ItemsSourceProperty, listPath);
            var section = new StackLayout();
            section.Children.Add(new CustomLabel { Text = Translate(titleKey), TextColor = (Color)FindStaticResource("SecondaryTextColor"), Style = (Style)FindStaticResource("H4-Regular") });
            section.Children.Add(items);
            // A null visiblePath sets no visibility binding, so the section stays shown.
            if (visiblePath != null)
                section.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            return section;
        }

        /// <summary>
        /// Looks the key up through the same extension XAML uses, passing no service provider; the
        /// empty key is answered directly without a lookup.
        /// </summary>
        private static string Translate(string key) => key == "" ? "" : (string)new TranslateExtension { Text = key }.ProvideValue(null);
    }
}
