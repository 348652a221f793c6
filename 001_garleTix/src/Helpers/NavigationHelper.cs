using System.Linq;
using System.Threading.Tasks;
using garleTix.Custom;
using garleTix.Views;
using garleTix.Views.CustomView;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace garleTix.Helpers
{
    /// <summary>
    /// Page navigation on App.RootPage, popups (side menu, loader, dialogs) on the popup stack.
    /// </summary>
    public static class NavigationHelper
    {
        static PopupPage menuPage;
        static PopupPage loadingPage;

        static INavigation Navigation => App.RootPage.Navigation;

        public static void Initialize(CustomNavigationPage root)
        {
            App.RootPage = root;
        }

        /// <summary>The menu is built anew each time so that it shows the current login state.</summary>
        public static Task ShowMenu()
        {
            menuPage = new HomePageMaster();
            return PopupNavigation.Instance.PushAsync(menuPage);
        }

        public static Task HideMenu() => Remove(menuPage);

        /// <summary>Shows the loader, then waits <paramref name="delay"/> ms so it is up before the caller's work starts.</summary>
        public static async Task ShowLoading(int delay = 0)
        {
            if (!PopupNavigation.Instance.PopupStack.Contains(loadingPage))
            {
                loadingPage = new PopupPage { Content = new LoadingView(), CloseWhenBackgroundIsClicked = false, HasSystemPadding = false };
                await PopupNavigation.Instance.PushAsync(loadingPage, false);
            }
            await Task.Delay(delay);
        }

        public static Task HideLoading() => Remove(loadingPage);

        static Task Remove(PopupPage page)
        {
            return page != null && PopupNavigation.Instance.PopupStack.Contains(page)
                ? PopupNavigation.Instance.RemovePageAsync(page, false)
                : Task.CompletedTask;
        }

        /// <summary>Makes <paramref name="page"/> the root of a new App.RootPage, which becomes the main page.</summary>
        public static Task SetMain(Page page, string title = null)
        {
            App.RootPage = new CustomNavigationPage(page) { Title = title };
            Application.Current.MainPage = App.RootPage;
            return Task.CompletedTask;
        }

        public static Task PushAsync(Page page) => Navigation.PushAsync(page);

        public static Task PopAsync() => Navigation.PopAsync();

        public static Task PopToRootAsync() => Navigation.PopToRootAsync();

        public static Task PushModalAsync(Page page) => Navigation.PushModalAsync(page);

        public static Task PopModalAsync() => Navigation.PopModalAsync();

        public static Task PushPopupAsync(PopupPage page) => PopupNavigation.Instance.PushAsync(page);

        public static Task PopPopupAsync(bool animate = true) => PopupNavigation.Instance.PopAsync(animate);

        public static Task PopAllPopupAsync() => PopupNavigation.Instance.PopAllAsync();
    }
}
