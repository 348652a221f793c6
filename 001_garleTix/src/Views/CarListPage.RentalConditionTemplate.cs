namespace garleTix.Views {
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\CarListPage.xaml")]
    public partial class CarListPage : global::garleTix.Custom.CustomContentPage {
        private sealed partial class CarItemTemplate {
            /// <summary>
            /// Builds one row of the rental-condition template: a 10x10 green dot followed by a
            /// label bound to the item's condition name. parentValues and root must be set before
            /// LoadDataTemplate is called; a null parentValues makes the array copies below throw.
            /// </summary>
            internal sealed class RentalConditionTemplate {
                internal object[] parentValues;
                internal CarListPage root;
                public RentalConditionTemplate() {
                }
                /// <summary>
                /// Returns a new, independent view tree on each call, so every list item gets its
                /// own layout, dot and label.
                /// </summary>
                internal object LoadDataTemplate() {
                    // <StackLayout Orientation="Horizontal" Spacing="1">...</StackLayout>
                    global::Xamarin.Forms.StackLayout l_1 = new global::Xamarin.Forms.StackLayout();
                    global::System.Reflection.MethodInfo l_1_Orientation_set = typeof(global::Xamarin.Forms.StackLayout).GetProperty("Orientation", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo l_1_Spacing_set = typeof(global::Xamarin.Forms.StackLayout).GetProperty("Spacing", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    // <BoxView Color="#2DC044" HeightRequest="10" WidthRequest="10" VerticalOptions="Center" />
                    global::Xamarin.Forms.BoxView l_2 = new global::Xamarin.Forms.BoxView();
                    global::System.Reflection.MethodInfo l_2_Color_set = typeof(global::Xamarin.Forms.BoxView).GetProperty("Color", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo l_2_HeightRequest_set = typeof(global::Xamarin.Forms.VisualElement).GetProperty("HeightRequest", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo l_2_WidthRequest_set = typeof(global::Xamarin.Forms.VisualElement).GetProperty("WidthRequest", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo l_2_VerticalOptions_set = typeof(global::Xamarin.Forms.View).GetProperty("VerticalOptions", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    // <Label Text="{Binding RENTALCONDITIONNAME}" TextColor="{StaticResource PrimaryTextColor}" VerticalOptions="Center" Style="{StaticResource H5-Regular}" />
                    global::garleTix.Custom.CustomLabel l_3 = new global::garleTix.Custom.CustomLabel();
                    global::Xamarin.Forms.Xaml.BindingExtension l_4 = new global::Xamarin.Forms.Xaml.BindingExtension();
                    global::Xamarin.Forms.Xaml.StaticResourceExtension l_5 = new global::Xamarin.Forms.Xaml.StaticResourceExtension();
                    global::System.Reflection.MethodInfo l_3_VerticalOptions_set = typeof(global::Xamarin.Forms.View).GetProperty("VerticalOptions", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::Xamarin.Forms.Xaml.StaticResourceExtension l_6 = new global::Xamarin.Forms.Xaml.StaticResourceExtension();
                    // The row layout gets its own name scope, which both resource lookups below
                    // receive as their reference source.
                    global::Xamarin.Forms.Internals.NameScope l_7 = new global::Xamarin.Forms.Internals.NameScope();
                    global::Xamarin.Forms.Internals.NameScope.SetNameScope(l_1, l_7);
                    l_1_Orientation_set.Invoke(l_1, (new object[] {global::Xamarin.Forms.StackOrientation.Horizontal
                    }));
                    l_1_Spacing_set.Invoke(l_1, (new object[] {1D
                    }));
                    // The RGB components are the hex colour #2DC044 divided by 255, e.g. 0x2D = 45
                    // gives 45/255 ≈ 0.176; alpha 1 makes the dot fully opaque.
                    l_2_Color_set.Invoke(l_2, (new object[] {new global::Xamarin.Forms.Color(0.1764705926179886D, 0.7529411911964417D, 0.20392157137393951D, 1D)
                    }));
                    l_2_HeightRequest_set.Invoke(l_2, (new object[] {10D
                    }));
                    l_2_WidthRequest_set.Invoke(l_2, (new object[] {10D
                    }));
                    l_2_VerticalOptions_set.Invoke(l_2, (new object[] {global::Xamarin.Forms.LayoutOptions.Center
                    }));
                    // The dot is added before the label so it is drawn first in the horizontal
                    // row; Spacing 1 leaves a one-unit gap between them.
                    l_1.Children.Add(l_2);
                    l_4.Path = "RENTALCONDITIONNAME";
                    // ProvideValue is given no service provider because a plain path binding needs
                    // none; the binding resolves against each item's BindingContext when the row
                    // is shown.
                    global::Xamarin.Forms.BindingBase l_8 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)(l_4)).ProvideValue(null);
                    // If the item has no RENTALCONDITIONNAME property, the binding leaves the text
                    // empty rather than throwing.
                    l_3.SetBinding(global::Xamarin.Forms.Label.TextProperty, l_8);
                    l_5.Key = "PrimaryTextColor";
                    global::Xamarin.Forms.Xaml.StaticResourceExtension l_9 = l_5;
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider l_10 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider l_11 = l_10;
                    global::System.Type l_12 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
                    // The array is the parent chain for the resource lookup: slot 0 is the label,
                    // slot 1 the row layout, and the outer parentValues follow from slot 2.
                    // Resources are searched from nearest to farthest, so the order matters; with
                    // an empty parentValues the array holds just these two entries.
                    object[] l_13 = new object[parentValues.Length + 2];
                    global::System.Array.Copy(parentValues, 0, l_13, 2, parentValues.Length);
                    l_13[0] = l_3;
                    l_13[1] = l_1;
                    global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider l_14 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(l_13, global::Xamarin.Forms.Label.TextColorProperty, l_7);
                    object l_15 = l_14;
                    l_11.Add(l_12, l_14);
                    l_10.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), l_15);
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider l_16 = l_10;
                    global::System.Type l_17 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
                    global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver l_18 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                    // Maps the XAML prefixes to CLR namespaces so the type resolver can handle
                    // prefixed names met while the resource is provided; the same map is rebuilt
                    // for the style lookup.
                    l_18.Add("", "http://xamarin.com/schemas/2014/forms");
                    l_18.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                    l_18.Add("custom", "clr-namespace:garleTix.Custom;assembly=garleTix");
                    l_18.Add("layouts", "clr-namespace:AiForms.Layouts;assembly=AiForms.Layouts");
                    l_18.Add("abstractions", "clr-namespace:Plugin.CrossPlatformTintedImage.Abstractions;assembly=Plugin.CrossPlatformTintedImage.Abstractions");
                    l_18.Add("extensions", "clr-namespace:garleTix.Extensions;assembly=garleTix");
                    l_18.Add("helpers", "clr-namespace:garleTix.Helpers;assembly=garleTix");
                    l_18.Add("customView", "clr-namespace:garleTix.Views.CustomView;assembly=garleTix");
                    l_18.Add("forms", "clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms");
                    l_16.Add(l_17, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(l_18, global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(CarListPage.CarItemTemplate.RentalConditionTemplate)).Assembly));
                    // The line info points at the resource's place in the markup, so an error
                    // raised by the lookup can report where it came from.
                    l_10.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider((new global::Xamarin.Forms.Xaml.XmlLineInfo(505, 77))));
                    // Looks up "PrimaryTextColor" through the parent chain built above; if no
                    // element in the chain or the application holds the key, this throws at
                    // template creation rather than at bind time.
                    object l_19 = ((global::Xamarin.Forms.Xaml.IMarkupExtension)(l_9)).ProvideValue(l_10);
                    // The cast assumes the resource is a Color; a resource of another type under
                    // this key fails here with an invalid cast.
                    l_3.TextColor = ((global::Xamarin.Forms.Color)(l_19));
                    l_3_VerticalOptions_set.Invoke(l_3, (new object[] {global::Xamarin.Forms.LayoutOptions.Center
                    }));
                    l_6.Key = "H5-Regular";
                    global::Xamarin.Forms.Xaml.StaticResourceExtension l_20 = l_6;
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider l_21 = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider l_22 = l_21;
                    global::System.Type l_23 = typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget);
                    object[] l_24 = new object[parentValues.Length + 2];
                    global::System.Array.Copy(parentValues, 0, l_24, 2, parentValues.Length);
                    l_24[0] = l_3;
                    l_24[1] = l_1;
                    global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider l_25 = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(l_24, global::Xamarin.Forms.VisualElement.StyleProperty, l_7);
                    object l_26 = l_25;
                    l_22.Add(l_23, l_25);
                    l_21.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), l_26);
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider l_27 = l_21;
                    global::System.Type l_28 = typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver);
                    global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver l_29 = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                    l_29.Add("", "http://xamarin.com/schemas/2014/forms");
                    l_29.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                    l_29.Add("custom", "clr-namespace:garleTix.Custom;assembly=garleTix");
                    l_29.Add("layouts", "clr-namespace:AiForms.Layouts;assembly=AiForms.Layouts");
                    l_29.Add("abstractions", "clr-namespace:Plugin.CrossPlatformTintedImage.Abstractions;assembly=Plugin.CrossPlatformTintedImage.Abstractions");
                    l_29.Add("extensions", "clr-namespace:garleTix.Extensions;assembly=garleTix");
                    l_29.Add("helpers", "clr-namespace:garleTix.Helpers;assembly=garleTix");
                    l_29.Add("customView", "clr-namespace:garleTix.Views.CustomView;assembly=garleTix");
                    l_29.Add("forms", "clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms");
                    l_27.Add(l_28, new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(l_29, global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(CarListPage.CarItemTemplate.RentalConditionTemplate)).Assembly));
                    l_21.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider((new global::Xamarin.Forms.Xaml.XmlLineInfo(507, 77))));
                    // Looks up "H5-Regular" the same way as the colour, with its own service
                    // provider whose target property is Style.
                    object l_30 = ((global::Xamarin.Forms.Xaml.IMarkupExtension)(l_20)).ProvideValue(l_21);
                    ((global::Xamarin.Forms.VisualElement)(l_3)).Style = ((global::Xamarin.Forms.Style)(l_30));
                    l_1.Children.Add(l_3);
                    return l_1;
                }
            }
        }
    }
}
