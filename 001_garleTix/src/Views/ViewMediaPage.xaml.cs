/*
 * Shows a media item in a popup; each constructor builds the page from its XAML, then binds a view
 * model made from the given path, URI or image source.
 */
using System;
using FFImageLoading.Forms;
using garleTix.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewMediaPage : PopupPage
    {
        public ViewMediaPage(string path)
        {
            InitializeComponent();

            BindingContext = new ViewMediaPageViewModel(path);
        }

        public ViewMediaPage(Uri uri)
        {
            InitializeComponent();

            BindingContext = new ViewMediaPageViewModel(uri);
        }

        public ViewMediaPage(ImageSource source)
        {
            InitializeComponent();

            BindingContext = new ViewMediaPageViewModel(source);
        }
    }
}
