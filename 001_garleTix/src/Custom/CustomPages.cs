/*
 * Page subclasses with no added behaviour; CustomNavigationPage only passes its root page to
 * NavigationPage.
 */
using Xamarin.Forms;

namespace garleTix.Custom
{
    public class CustomContentPage : ContentPage
    {
    }

    public class CustomNavigationPage : NavigationPage
    {
        public CustomNavigationPage(Page root) : base(root)
        {
        }
    }
}
