/*
 * Popup page that passes the caller's filter command and list of filter bindings to a new view
 * model, which becomes the binding context for the page's XAML.
 */
namespace garleTix.Views.Popup
{
    using System.Collections.Generic;
    using System.Windows.Input;
    using Rg.Plugins.Popup.Pages;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using garleTix.ViewModels.Popup;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarListFilterPage : PopupPage
    {
        public CarListFilterPage(ICommand filterCommand, IList<FilterBinding> filters)
        {
            InitializeComponent();
            this.BindingContext = new CarListFilterPageViewModel(filterCommand, filters);
        }
    }
}
