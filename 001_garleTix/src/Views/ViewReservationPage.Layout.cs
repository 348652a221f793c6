/*
 * Builds the reservation summary popup in code: a white header with a close tap and a title sits
 * above a scrolling stack of card sections. Each section binds a wrap layout to a list on the
 * binding context and repeats the field template for each item. Colors, styles and converters come
 * from application resources.
 */
using AiForms.Layouts;
using garleTix.Custom;
using garleTix.Extensions;
using garleTix.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace garleTix.Views
{
    public partial class ViewReservationPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Using the page as the binding source lets the close tap follow later BindingContext
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            CloseWhenBackgroundIsClicked = false;
            HasSystemPadding = true;
            BackgroundColor = FromResources<Color>("PrimaryColor");

            var closeTap = new TapGestureRecognizer();
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CancelCommand", source: this));

            var closeLabel = new CustomLabel
            {
                Text = Translate("Close"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = FromResources<Color>("ButtonColor"),
                Style = FromResources<Style>("H4-Regular")
            };

            var closeButton = new ContentView
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Content = closeLabel
            };
            closeButton.GestureRecognizers.Add(closeTap);

            var titleLabel = new CustomLabel
            {
                Text = Translate("ReservationSummary"),
                TextColor = FromResources<Color>("PrimaryTextColor"),
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 10),
                Style = FromResources<Style>("H3-Regular")
            };

            var header = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                MinimumHeightRequest = 45,
                BackgroundColor = Color.White,
                Padding = new Thickness(15, 5)
            };
            header.Children.Add(closeButton);
            header.Children.Add(titleLabel);

            var sections = new StackLayout { Spacing = 20 };
            sections.Children.Add(CreateSection("PersonalInformations", "PersonalInformationsList", true, CreateFieldTemplate()));
            sections.Children.Add(CreateSection("BillInformations", "BillInformationsList", true, CreateFieldTemplate()));
            sections.Children.Add(CreateSection("ReservationSummary", "ReservationSummaryList", true, CreateFieldTemplate()));
            sections.Children.Add(CreateSection(null, "ReservationSummaryContinueList", true, CreateFieldTemplate()));
            sections.Children.Add(CreateSection("IncludingServices", "IncludingServicesList", false, CreateFieldTemplate()));
            sections.Children.Add(CreateSection("ExtrasInsurances", "ExtrasInsurancesList", false, CreateFieldTemplate()));
            sections.Children.Add(CreateSection("PriceInformations", "PriceInformationsList", true, CreateFieldTemplate()));
            sections.Children.Add(CreateSection("ReservationStatus", "ReservationStatusList", true, CreateFieldTemplate()));
            sections.Children.Add(new ContentView
            {
                HeightRequest = 30,
                BackgroundColor = Color.Transparent
            });

            var scroll = new ScrollView
            {
                BackgroundColor = FromResources<Color>("PrimaryColor"),
                Content = sections
            };

            var root = new StackLayout { Spacing = 0 };
            root.Children.Add(header);
            root.Children.Add(scroll);

            Content = root;
        }

        private StackLayout CreateSection(string titleKey, string listPath, bool hideWhenEmpty, DataTemplate itemTemplate)
        {
            var section = new StackLayout { Padding = new Thickness(10, 10, 10, 0) };

            // Visibility follows the list's Count through ListVisibleConverter, so sections passed
            // false stay visible even when their list is empty.
            if (hideWhenEmpty)
            {
                section.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding(listPath + ".Count", converter: FromResources<IValueConverter>("ListVisibleConverter")));
            }

            // A null key leaves out the title, so the continuation list reads as part of the
            // summary section above it.
            if (titleKey != null)
            {
                section.Children.Add(new CustomLabel
                {
                    Text = Translate(titleKey),
                    TextColor = FromResources<Color>("WhiteOpactiyColor"),
                    Margin = new Thickness(5, 0, 0, 0),
                    Style = FromResources<Style>("H3-Regular")
                });
            }

            var items = new RepeatableWrapLayout();
            items.SetBinding(RepeatableWrapLayout.ItemsSourceProperty, listPath);
            items.SetValue(WrapLayout.SpacingProperty, 5d);
            items.SetValue(RepeatableWrapLayout.ItemTemplateProperty, itemTemplate);

            var card = new CustomFrame
            {
                BackgroundColor = Color.White,
                CornerRadius = 5f,
                Padding = new Thickness(10),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = items
            };
            section.Children.Add(card);

            return section;
        }

        private static string Translate(string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        private static T FromResources<T>(string key)
        {
            // The key must exist in the application-wide dictionary before this page is built.
            return (T)Application.Current.Resources[key];
        }
    }
}
