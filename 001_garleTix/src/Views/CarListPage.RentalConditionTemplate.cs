/*
 * Builds the view for one rental condition: a horizontal row holding a small coloured square
 * followed by a label whose text is bound to RENTALCONDITIONNAME on the item's binding context.
 * The row and the square are configured by looking up each property's setter by name and invoking
 * it through reflection. The label's text colour and style come from static resources looked up by
 * key, through a service provider that carries a parent chain (label, row, then parentValues).
 * parentValues must be assigned before LoadDataTemplate runs, and each call returns a fresh view
 * tree.
 */
namespace garleTix.Views {
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\CarListPage.xaml")]
    public partial class CarListPage : global::garleTix.Custom.CustomContentPage {
        private sealed partial class CarItemTemplate {
            /// <summary>
            /// Each instance produces item views on demand, and every call to LoadDataTemplate
            /// builds new, unshared controls.
            /// </summary>
            internal sealed class RentalConditionTemplate {
                /// <summary>
                /// Outer objects, innermost first, that are appended after the label and row when
                /// resources are resolved; must be non-null, since its Length is read twice during
                /// each load.
                /// </summary>
                internal object[] parentValues;
                internal CarListPage root;
                public RentalConditionTemplate() {
                }
                /// <summary>
                /// Returns the finished StackLayout as object; the dot is added before the label,
                /// so in the horizontal row the dot sits to the left of the text.
                /// </summary>
                internal object LoadDataTemplate() {
                    // <StackLayout Orientation="Horizontal" Spacing="1">...</StackLayout>
                    global::Xamarin.Forms.StackLayout row = new global::Xamarin.Forms.StackLayout();
                    // Setters are fetched with public and non-public instance flags; GetProperty
                    // returns null for a missing name, so the SetMethod access would throw before
                    // any view is configured.
                    global::System.Reflection.MethodInfo setRowOrientation = typeof(global::Xamarin.Forms.StackLayout).GetProperty("Orientation", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo setRowSpacing = typeof(global::Xamarin.Forms.StackLayout).GetProperty("Spacing", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    // <BoxView Color="#2DC044" HeightRequest="10" WidthRequest="10" VerticalOptions="Center" />
                    global::Xamarin.Forms.BoxView dot = new global::Xamarin.Forms.BoxView();
                    global::System.Reflection.MethodInfo setDotColor = typeof(global::Xamarin.Forms.BoxView).GetProperty("Color", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo setDotHeightRequest = typeof(global::Xamarin.Forms.VisualElement).GetProperty("HeightRequest", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo setDotWidthRequest = typeof(global::Xamarin.Forms.VisualElement).GetProperty("WidthRequest", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::System.Reflection.MethodInfo setDotVerticalOptions = typeof(global::Xamarin.Forms.View).GetProperty("VerticalOptions", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    // <Label Text="{Binding RENTALCONDITIONNAME}" TextColor="{StaticResource PrimaryTextColor}" VerticalOptions="Center" Style="{StaticResource H5-Regular}" />
                    global::garleTix.Custom.CustomLabel label = new global::garleTix.Custom.CustomLabel();
                    // The binding and both resource extensions are created up front and only given
                    // their Path or Key further down, just before each one is asked for its value.
                    global::Xamarin.Forms.Xaml.BindingExtension textBinding = new global::Xamarin.Forms.Xaml.BindingExtension();
                    global::Xamarin.Forms.Xaml.StaticResourceExtension textColorResource = new global::Xamarin.Forms.Xaml.StaticResourceExtension();
                    global::System.Reflection.MethodInfo setLabelVerticalOptions = typeof(global::Xamarin.Forms.View).GetProperty("VerticalOptions", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public).SetMethod;
                    global::Xamarin.Forms.Xaml.StaticResourceExtension styleResource = new global::Xamarin.Forms.Xaml.StaticResourceExtension();
                    // A single name scope is shared by the row and both resource lookups, so all
                    // name resolution inside one item goes through the same scope.
                    global::Xamarin.Forms.Internals.NameScope nameScope = new global::Xamarin.Forms.Internals.NameScope();
                    // Attached to the row because the row is the root that gets returned; the
                    // scope is passed again to each SimpleValueTargetProvider below.
                    global::Xamarin.Forms.Internals.NameScope.SetNameScope(row, nameScope);
                    // Invoke takes its arguments as an object array, so the enum value and the
                    // doubles that follow are boxed into one-element arrays.
                    setRowOrientation.Invoke(row, (new object[] {global::Xamarin.Forms.StackOrientation.Horizontal
                    }));
                    setRowSpacing.Invoke(row, (new object[] {1D
                    }));
                    // Color takes red, green, blue and alpha between 0 and 1; alpha 1 makes the
                    // square fully opaque.
                    setDotColor.Invoke(dot, (new object[] {new global::Xamarin.Forms.Color(0.1764705926179886D, 0.7529411911964417D, 0.20392157137393951D, 1D)
                    }));
                    setDotHeightRequest.Invoke(dot, (new object[] {10D
                    }));
                    setDotWidthRequest.Invoke(dot, (new object[] {10D
                    }));
                    setDotVerticalOptions.Invoke(dot, (new object[] {global::Xamarin.Forms.LayoutOptions.Center
                    }));
                    // Adding the dot before the label fixes the visual order; with Spacing set to
                    // 1 there is one unit of gap between the square and the text.
                    row.Children.Add(dot);
                    textBinding.Path = "RENTALCONDITIONNAME";
                    // BindingExtension needs no services to turn its Path into a Binding, so null
                    // is passed; the binding resolves later against the label's BindingContext,
                    // which it inherits from the row.
                    global::Xamarin.Forms.BindingBase binding = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)(textBinding)).ProvideValue(null);
                    label.SetBinding(global::Xamarin.Forms.Label.TextProperty, binding);
                    textColorResource.Key = "PrimaryTextColor";
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider textColorServices = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                    // The array has two slots more than parentValues; for example, with three
                    // outer objects it has length 5: [label, row, p0, p1, p2].
                    object[] textColorParents = new object[parentValues.Length + 2];
                    // Copying to offset 2 keeps slots 0 and 1 free for the label and row, which
                    // are filled in on the next two lines.
                    global::System.Array.Copy(parentValues, 0, textColorParents, 2, parentValues.Length);
                    textColorParents[0] = label;
                    textColorParents[1] = row;
                    // The target provider tells the extension which object and property
                    // (TextColor) are being set, and exposes the parent chain that the resource
                    // search walks outward through.
                    global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider textColorTarget = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(textColorParents, global::Xamarin.Forms.Label.TextColorProperty, nameScope);
                    textColorServices.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), textColorTarget);
                    // The same provider also answers reference lookups, backed by the shared name
                    // scope.
                    textColorServices.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), textColorTarget);
                    // The prefixes map to CLR namespaces and assemblies so that type names can be
                    // resolved; the same table is rebuilt for the style lookup further down.
                    global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver textColorNamespaces = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                    textColorNamespaces.Add("", "http://xamarin.com/schemas/2014/forms");
                    textColorNamespaces.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                    textColorNamespaces.Add("custom", "clr-namespace:garleTix.Custom;assembly=garleTix");
                    textColorNamespaces.Add("layouts", "clr-namespace:AiForms.Layouts;assembly=AiForms.Layouts");
                    textColorNamespaces.Add("abstractions", "clr-namespace:Plugin.CrossPlatformTintedImage.Abstractions;assembly=Plugin.CrossPlatformTintedImage.Abstractions");
                    textColorNamespaces.Add("extensions", "clr-namespace:garleTix.Extensions;assembly=garleTix");
                    textColorNamespaces.Add("helpers", "clr-namespace:garleTix.Helpers;assembly=garleTix");
                    textColorNamespaces.Add("customView", "clr-namespace:garleTix.Views.CustomView;assembly=garleTix");
                    textColorNamespaces.Add("forms", "clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms");
                    // Unprefixed or prefixed type names are resolved against this assembly when
                    // the mapping does not name one explicitly.
                    textColorServices.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(textColorNamespaces, global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(CarListPage.CarItemTemplate.RentalConditionTemplate)).Assembly));
                    // The line and position pair is attached to any error raised while resolving
                    // this resource, so a missing key reports a location.
                    textColorServices.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider((new global::Xamarin.Forms.Xaml.XmlLineInfo(505, 77))));
                    // If no resource with the key is found among the parents or at application
                    // level, this call throws instead of returning null.
                    object textColor = ((global::Xamarin.Forms.Xaml.IMarkupExtension)(textColorResource)).ProvideValue(textColorServices);
                    // A direct cast: a resource stored under this key that is not a Color causes
                    // an InvalidCastException here.
                    label.TextColor = ((global::Xamarin.Forms.Color)(textColor));
                    setLabelVerticalOptions.Invoke(label, (new object[] {global::Xamarin.Forms.LayoutOptions.Center
                    }));
                    // The style lookup repeats the text colour steps with a separate service
                    // provider and parent array; only the key, the target property and the line
                    // information differ.
                    styleResource.Key = "H5-Regular";
                    global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider styleServices = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                    object[] styleParents = new object[parentValues.Length + 2];
                    global::System.Array.Copy(parentValues, 0, styleParents, 2, parentValues.Length);
                    styleParents[0] = label;
                    styleParents[1] = row;
                    // StyleProperty is declared on VisualElement, so the target names that
                    // property rather than one on Label.
                    global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider styleTarget = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(styleParents, global::Xamarin.Forms.VisualElement.StyleProperty, nameScope);
                    styleServices.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), styleTarget);
                    styleServices.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), styleTarget);
                    global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver styleNamespaces = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                    styleNamespaces.Add("", "http://xamarin.com/schemas/2014/forms");
                    styleNamespaces.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                    styleNamespaces.Add("custom", "clr-namespace:garleTix.Custom;assembly=garleTix");
                    styleNamespaces.Add("layouts", "clr-namespace:AiForms.Layouts;assembly=AiForms.Layouts");
                    styleNamespaces.Add("abstractions", "clr-namespace:Plugin.CrossPlatformTintedImage.Abstractions;assembly=Plugin.CrossPlatformTintedImage.Abstractions");
                    styleNamespaces.Add("extensions", "clr-namespace:garleTix.Extensions;assembly=garleTix");
                    styleNamespaces.Add("helpers", "clr-namespace:garleTix.Helpers;assembly=garleTix");
                    styleNamespaces.Add("customView", "clr-namespace:garleTix.Views.CustomView;assembly=garleTix");
                    styleNamespaces.Add("forms", "clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms");
                    styleServices.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(styleNamespaces, global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(CarListPage.CarItemTemplate.RentalConditionTemplate)).Assembly));
                    styleServices.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider((new global::Xamarin.Forms.Xaml.XmlLineInfo(507, 77))));
                    // As with the colour, a missing key throws, and the cast on the next line
                    // fails if the resource is not a Style.
                    object style = ((global::Xamarin.Forms.Xaml.IMarkupExtension)(styleResource)).ProvideValue(styleServices);
                    label.Style = ((global::Xamarin.Forms.Style)(style));
                    // The label is added only after its binding, colour, options and style are all
                    // set, so it joins the row fully configured.
                    row.Children.Add(label);
                    // The caller receives the row as the item's root view, with the name scope
                    // attached.
                    return row;
                }
            }
        }
    }
}
