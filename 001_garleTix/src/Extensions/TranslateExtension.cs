/*
 * XAML markup extension that looks Text up in AppResources for AppResources.Culture. When no entry
 * exists it returns the key itself, so a missing translation shows the key.
 */
using System;
using garleTix.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Extensions
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
        }
    }
}
