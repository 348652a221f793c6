/*
 * Builds, in code, the visual row for each car in the car list. Each row is a ViewCell holding a
 * white frame whose stack shows the name, an image beside five detail labels, the rental
 * conditions and a price column. Every label is bound by path to the row's data, and prices go
 * through the app's CurrencyConverter resource before their format string is applied. The image
 * tap binds through the page's own BindingContext, so the command comes from the view model while
 * its parameter is the row's item.
 */
using AiForms.Layouts;
using garleTix.Custom;
using Xamarin.Forms;

namespace garleTix.Views
{
    public partial class CarListPage
    {
        /// <summary>
        /// Read through root each time a row is built, as the source of the image tap binding.
        /// </summary>
        private CarListPage CarListContentPage;
        private ListView CarsListView;

        /// <summary>
        /// The car row of CarsListView, bound to a CarListBinding: name, picture (a tap runs the view
        /// model's ImageTappedCommand), transmission, fuel, category, bags, seats, prices and the
        /// rental conditions (rows built by RentalConditionTemplate).
        /// </summary>
        private sealed partial class CarItemTemplate
        {
            /// <summary>
            /// The page this template belongs to; it is also handed to each rental condition row.
            /// </summary>
            internal CarListPage root;

            internal object LoadDataTemplate()
            {
                // A fixed 120 by 90 box; AspectFit scales the picture to fit without cropping.
                var image = new Image { HeightRequest = 90, WidthRequest = 120, Aspect = Aspect.AspectFit };
                image.SetBinding(Image.SourceProperty, "VehicleImage");
                var imageTap = new TapGestureRecognizer();
                // The path runs through the page's BindingContext, the view model, because the
                // row's own context is the car.
                imageTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ImageTappedCommand", source: root.CarListContentPage));
                // "." passes the whole CarListBinding as the parameter, which is the type
                // OnImageTapped checks for.
                imageTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                image.GestureRecognizers.Add(imageTap);

                var details = new StackLayout { Spacing = 2, VerticalOptions = LayoutOptions.Center };
                details.Children.Add(Text("TransmissionType"));
                details.Children.Add(Text("FuelType"));
                details.Children.Add(Text("VehicleCategory"));
                // The caption comes from Translate, and {0} takes the bound value, so 3 gives
                // "Baggage: 3" where that is the caption.
                details.Children.Add(Text("BaggageQuantity", Translate("Baggage") + ": {0}"));
                details.Children.Add(Text("PassengerQuantity", Translate("Passengers") + ": {0}"));

                var body = new Grid { ColumnSpacing = 10 };
                // The Auto column fits the 120-wide image, and the star column gives the rest of
                // the width to the details.
                body.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                body.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                body.Children.Add(image, 0, 0);
                body.Children.Add(details, 1, 0);

                var conditions = new RepeatableStack { Spacing = 2 };
                conditions.SetBinding(RepeatableStack.ItemsSourceProperty, "RentalConditions");
                // Hidden when the car has no rental conditions.
                conditions.SetBinding(VisualElement.IsVisibleProperty, "ShowIncludingServices");
                // Each condition row gets an empty parentValues array and this page as root.
                conditions.ItemTemplate = new DataTemplate(() => new RentalConditionTemplate { parentValues = new object[0], root = root }.LoadDataTemplate());

                // Base prices are struck through and shown only when they exceed the price
                // charged, through the IsStrikeThrough flags; a base of 50 over a price of 40
                // shows both.
                var dailyBase = Price("DailyPriceBase", "{0}");
                dailyBase.TextDecorations = TextDecorations.Strikethrough;
                dailyBase.SetBinding(VisualElement.IsVisibleProperty, "IsStrikeThroughDailyPrice");
                var totalBase = Price("TotalPriceBase", "{0}");
                totalBase.TextDecorations = TextDecorations.Strikethrough;
                totalBase.SetBinding(VisualElement.IsVisibleProperty, "IsStrikeThroughTotalPrice");
                var payNow = Price("TotalPricePayNow", Translate("PayNowByCreditCard") + ": {0}");
                // Shown only when the car's credit card payment type is above zero.
                payNow.SetBinding(VisualElement.IsVisibleProperty, "HasPayNow");
                var oneWayFee = Price("OneWayFee", Translate("OneWayFee") + ": {0}");
                // Hidden when the one-way fee is zero.
                oneWayFee.SetBinding(VisualElement.IsVisibleProperty, "OneWayFeeVisible");

                var prices = new StackLayout { Spacing = 2 };
                prices.Children.Add(dailyBase);
                // The converted amount fills {0}, so the per-day caption follows the amount.
                prices.Children.Add(Price("DailyPrice", "{0} / " + Translate("PerDay")));
                prices.Children.Add(oneWayFee);
                prices.Children.Add(totalBase);
                prices.Children.Add(Price("TotalPrice", Translate("TotalPrice") + ": {0}"));
                prices.Children.Add(payNow);

                var name = new CustomLabel { TextColor = Resource<Color>("PrimaryTextColor"), Style = Resource<Style>("H3-Regular") };
                name.SetBinding(Label.TextProperty, "VehicleName");

                var row = new StackLayout { Spacing = 8 };
                row.Children.Add(name);
                row.Children.Add(body);
                row.Children.Add(conditions);
                row.Children.Add(prices);

                return new ViewCell
                {
                    View = new CustomFrame { BackgroundColor = Color.White, CornerRadius = 5, Padding = 10, Margin = new Thickness(10, 5), Content = row }
                };
            }

            /// <summary>
            /// Detail label in the secondary color; a null format leaves the bound value
            /// unformatted.
            /// </summary>
            private static CustomLabel Text(string path, string format = null)
            {
                var label = new CustomLabel { TextColor = Resource<Color>("SecondaryTextColor"), Style = Resource<Style>("H4-Regular") };
                label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
                return label;
            }

            /// <summary>
            /// Right-aligned price label. CurrencyConverter runs first, and stringFormat then wraps
            /// its result.
            /// </summary>
            private static CustomLabel Price(string path, string format)
            {
                var label = new CustomLabel { TextColor = Resource<Color>("PrimaryTextColor"), HorizontalOptions = LayoutOptions.End, Style = Resource<Style>("H4-Regular") };
                label.SetBinding(Label.TextProperty, new Binding(path, converter: Resource<IValueConverter>("CurrencyConverter"), stringFormat: format));
                return label;
            }

            /// <summary>
            /// The resource value is cast, so a resource of another type than T throws when the row
            /// is built.
            /// </summary>
            private static T Resource<T>(string key) => (T)Application.Current.Resources[key];
        }
    }
}
