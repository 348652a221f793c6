/*
 * Builds the vehicle search page in code: a scrollable form of pickup, return and footer sections,
 * with a VIP status banner placed over the top of it. InitializeComponent creates the view model
 * and makes it the binding context. It then calls the section builders, which store their pickers
 * and labels in the fields and attach the page's event handlers. Static helpers style each control
 * from the application's resource dictionary and look up translated text by key. The page's
 * reference to itself must be set before the builders run, because the footer button and time
 * frames use it as their binding source.
 */
using garleTix.Views.CustomView;
using garleTix.Custom;
using garleTix.Extensions;
using garleTix.ViewModels;
using System;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    public partial class FindVehiclePage : CustomContentPage
    {
        /// <summary>
        /// Points back to this page so that bindings with a path such as
        /// "BindingContext.ListCarsCommand" resolve against the page and reach the view model's
        /// member.
        /// </summary>
        private FindVehiclePage FindVehicleContentPage;
        private FindVehiclePageViewModel ViewModel;
        /// <summary>
        /// The picker and label fields stay null until InitializeComponent has run the section
        /// builders, which assign them.
        /// </summary>
        private CustomPicker PickupCityPicker;
        private CustomDatePicker PickupDatePicker;
        /// <summary>
        /// The time fields are labels, not pickers; a time is chosen through the command bound to
        /// the frame around each label.
        /// </summary>
        private CustomLabel PickupTimePicker;
        private CustomPicker ReturnCityPicker;
        private CustomDatePicker ReturnDatePicker;
        private CustomLabel ReturnTimePicker;
        private CustomPicker CurrencyPicker;

        /// <summary>
        /// The self-reference is assigned first because CreateTimeFrame and CreateFooterSection
        /// read it while building their bindings.
        /// </summary>
        private void InitializeComponent()
        {
            FindVehicleContentPage = this;
            ViewModel = new FindVehiclePageViewModel();

            Title = ConstVariables.AppTitle;
            BackgroundColor = GetResource<Color>("PrimaryColor");
            BindingContext = ViewModel;

            var formGrid = new Grid
            {
                RowSpacing = 20,
                Padding = new Thickness(0, 15)
            };
            formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.2, GridUnitType.Star) });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            formGrid.Children.Add(CreatePickupSection(), 0, 0);
            formGrid.Children.Add(CreateReturnSection(), 0, 1);
            formGrid.Children.Add(CreateFooterSection(), 0, 2);

            var rootGrid = new Grid();
            rootGrid.Children.Add(new ScrollView { Content = formGrid });
            rootGrid.Children.Add(new VIPStatusView
            {
                IsVisible = Helpers.Settings.IsVIP,
                VerticalOptions = LayoutOptions.Start
            });

            Content = rootGrid;
        }

        private View CreatePickupSection()
        {
            // Uses the same IsVIP setting as the banner, so a 20-unit gap is added above the
            // pickup title only while the banner is shown; when hidden it takes no space in the
            // stack.
            var vipSpacer = new ContentView
            {
                BackgroundColor = Color.Transparent,
                IsVisible = Helpers.Settings.IsVIP,
                Content = new ContentView
                {
                    HeightRequest = 20,
                    BackgroundColor = Color.Transparent
                }
            };

            var title = CreateSectionTitle("Pickup");
            title.Margin = new Thickness(10, 0, 0, 0);

            // Each city picker gets its own selection handler, so pickup and return changes are
            // handled separately.
            PickupCityPicker = CreateCityPicker(PickupCityPicker_OnSelectedIndexChanged);
            PickupDatePicker = CreateDatePicker("PickupDate");
            PickupTimePicker = CreateTimeLabel("PickupTime");

            var fields = new StackLayout();
            fields.Children.Add(CreatePickerFrame(PickupCityPicker, CreateIcon("Location.png", PickupCityPicker_OnTapped)));
            // The date frame takes 3 of 5 parts of the width and the time frame 2, through
            // CreateDateTimeGrid.
            fields.Children.Add(CreateDateTimeGrid(
                CreateDateFrame(PickupDatePicker, PickupDatePicker_OnTapped),
                CreateTimeFrame(PickupTimePicker, "BindingContext.PickupTimeSelectedCommand")));

            var section = new StackLayout { Spacing = 10 };
            section.Children.Add(vipSpacer);
            section.Children.Add(title);
            section.Children.Add(CreateSectionFrame(fields));

            return new ContentView { Content = section };
        }

        private View CreateReturnSection()
        {
            var title = CreateSectionTitle("Return");
            title.Margin = new Thickness(10, 0, 0, 0);

            ReturnCityPicker = CreateCityPicker(ReturnCityPicker_OnSelectedIndexChanged);
            ReturnDatePicker = CreateDatePicker("ReturnDate");
            ReturnTimePicker = CreateTimeLabel("ReturnTime");

            var fields = new StackLayout();
            fields.Children.Add(CreatePickerFrame(ReturnCityPicker, CreateIcon("Location.png", ReturnCityPicker_OnTapped)));
            fields.Children.Add(CreateDateTimeGrid(
                CreateDateFrame(ReturnDatePicker, ReturnDatePicker_OnTapped),
                CreateTimeFrame(ReturnTimePicker, "BindingContext.ReturnTimeSelectedCommand")));

            var currencyTitle = CreateSectionTitle("Currency");
            currencyTitle.VerticalOptions = LayoutOptions.Center;
            currencyTitle.HorizontalOptions = LayoutOptions.End;

            // Unlike the city pickers, this picker has no ItemDisplayBinding, so each item in
            // CurrencyList shows as its own string form.
            CurrencyPicker = new CustomPicker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetResource<Style>("DefaultPicker")
            };
            CurrencyPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("CurrencyList"));
            CurrencyPicker.SetBinding(Picker.SelectedItemProperty, new Binding("."));
            CurrencyPicker.SelectedIndexChanged += CurrencyPicker_OnSelectedIndexChanged;

            // A null tap handler means the coins icon gets no gesture recognizer and only
            // decorates the frame.
            var currencyFrame = CreateSectionFrame(CreatePickerFrame(CurrencyPicker, CreateIcon("Coins.png", null)));
            currencyFrame.HorizontalOptions = LayoutOptions.FillAndExpand;

            // The title column takes 3 of 5 parts and the picker frame 2; the title is end-aligned
            // so it sits right next to the frame.
            var currencyGrid = new Grid { ColumnSpacing = 10 };
            currencyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            currencyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            currencyGrid.Children.Add(new ContentView { Content = currencyTitle }, 0, 0);
            currencyGrid.Children.Add(new ContentView { Content = currencyFrame }, 1, 0);

            var section = new StackLayout { Spacing = 10 };
            section.Children.Add(title);
            section.Children.Add(CreateSectionFrame(fields));
            section.Children.Add(currencyGrid);

            return new ContentView { Content = section };
        }

        private View CreateFooterSection()
        {
            var listCarsButton = new Button
            {
                Text = Translate("ListTheCars"),
                TextColor = Color.White,
                HeightRequest = 60,
                BackgroundColor = GetResource<Color>("ButtonColor")
            };
            // The button's command comes from the page's binding context, the view model, via the
            // page as an explicit source.
            listCarsButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.ListCarsCommand", source: FindVehicleContentPage));

            var footer = new StackLayout();
            footer.Children.Add(new WhatsappView
            {
                Margin = new Thickness(0, 0, 30, 0),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            });
            footer.Children.Add(listCarsButton);

            return new ContentView { Content = footer };
        }

        /// <summary>
        /// The key is both the translation key and, through Translate, the source of the displayed
        /// text; the style comes from the "H4-Regular" resource.
        /// </summary>
        private static CustomLabel CreateSectionTitle(string translationKey)
        {
            return new CustomLabel
            {
                Text = Translate(translationKey),
                TextColor = Color.White,
                Style = GetResource<Style>("H4-Regular")
            };
        }

        private static CustomFrame CreateSectionFrame(View content)
        {
            return new CustomFrame
            {
                Padding = new Thickness(15, 10),
                BackgroundColor = GetResource<Color>("LightPrimaryColor"),
                Content = content
            };
        }

        private static CustomFrame CreateEntryFrame(View content)
        {
            return new CustomFrame
            {
                Style = GetResource<Style>("EntryFrame"),
                Content = content
            };
        }

        /// <summary>
        /// Shared by the pickup and return pickers; items show their LOCATIONNAME property, and the
        /// handler passed in is attached before the picker is returned.
        /// </summary>
        private static CustomPicker CreateCityPicker(EventHandler selectedIndexChanged)
        {
            var picker = new CustomPicker
            {
                ItemDisplayBinding = new Binding("LOCATIONNAME"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetResource<Style>("DefaultPicker")
            };
            picker.SetBinding(Picker.SelectedItemProperty, new Binding("."));
            picker.SelectedIndexChanged += selectedIndexChanged;

            return picker;
        }

        private static CustomDatePicker CreateDatePicker(string datePath)
        {
            var datePicker = new CustomDatePicker
            {
                Format = "dd/MM/yyyy",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetResource<Style>("DefaultDatePicker")
            };
            // TwoWay, so a date the user picks is written back to the view model property named by
            // datePath, such as PickupDate.
            datePicker.SetBinding(DatePicker.DateProperty, new Binding(datePath, BindingMode.TwoWay));

            return datePicker;
        }

        private static CustomLabel CreateTimeLabel(string timePath)
        {
            var label = new CustomLabel
            {
                TextColor = GetResource<Color>("PrimaryTextColor"),
                FontSize = 18,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The time is a TimeSpan, whose "hh" is its hours from 00 to 23, so a value of 14:05
            // shows as "14:05". The binding is OneWay because the label only displays the time;
            // changes come from the command the frame binds to.
            label.SetBinding(Label.TextProperty, new Binding(timePath, BindingMode.OneWay, stringFormat: "{0:hh}:{0:mm}"));

            return label;
        }

        /// <summary>
        /// The tint comes from the "DividerColor" resource, and every icon is fixed at 25 by 25.
        /// </summary>
        private static TintedImage CreateIcon(string source, EventHandler tapped)
        {
            var icon = new TintedImage
            {
                Source = source,
                TintColor = GetResource<Color>("DividerColor"),
                HeightRequest = 25,
                WidthRequest = 25
            };

            // With a null handler no recognizer is added, as for the coins and clock icons; the
            // calendar and location icons receive the page's handlers.
            if (tapped != null)
            {
                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += tapped;
                icon.GestureRecognizers.Add(tapGesture);
            }

            return icon;
        }

        /// <summary>
        /// The picker fills the star column and the icon takes an auto-width column to its right,
        /// with a 5-unit right margin.
        /// </summary>
        private static CustomFrame CreatePickerFrame(View picker, View icon)
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            grid.Children.Add(new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Content = picker
            }, 0, 0);
            grid.Children.Add(new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 5, 0),
                Content = icon
            }, 1, 0);

            return CreateEntryFrame(grid);
        }

        private static Grid CreateDateTimeGrid(View dateFrame, View timeFrame)
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            grid.Children.Add(new ContentView { Content = dateFrame }, 0, 0);
            grid.Children.Add(new ContentView { Content = timeFrame }, 1, 0);

            return grid;
        }

        /// <summary>
        /// Mirrors CreatePickerFrame with the columns swapped: the calendar icon sits on the left
        /// in the auto column and the date picker fills the rest.
        /// </summary>
        private static CustomFrame CreateDateFrame(View datePicker, EventHandler iconTapped)
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            grid.Children.Add(new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0, 0, 0),
                Content = CreateIcon("Calendar.png", iconTapped)
            }, 0, 0);
            grid.Children.Add(new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Content = datePicker
            }, 1, 0);

            return CreateEntryFrame(grid);
        }

        /// <summary>
        /// Not static, unlike the other frame builders, because it reads the page's self-reference
        /// for the command binding.
        /// </summary>
        private CustomFrame CreateTimeFrame(View timeLabel, string commandPath)
        {
            var grid = new Grid { ColumnSpacing = 10 };

            // The recognizer is on the whole grid, so a tap on the clock icon or the label runs
            // the bound command; the clock icon has no handler of its own.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: FindVehicleContentPage));
            grid.GestureRecognizers.Add(tapGesture);

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            grid.Children.Add(new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0, 0, 0),
                Content = CreateIcon("Clock.png", null)
            }, 0, 0);
            grid.Children.Add(new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Content = timeLabel
            }, 1, 0);

            return CreateEntryFrame(grid);
        }

        private static T GetResource<T>(string key)
        {
            // Looks the key up in the application-level dictionary; a key that is absent, or whose
            // value is of another type than T, makes this throw.
            return (T)Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            // Uses the XAML translation markup extension from code by setting its Text to the key
            // and calling ProvideValue directly, then casts the result to a string.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        private void CurrencyPicker_OnTapped(object sender, EventArgs e)
        {
            // Gives focus to the currency picker field assigned in CreateReturnSection.
            CurrencyPicker.Focus();
        }
    }
}
