/*
 * Sets the currency picker's selection to the entry that matches a given string.
 */
using garleTix.Custom;
using Xamarin.Forms.Xaml;

namespace garleTix.Views
{
    public partial class FindVehiclePage : CustomContentPage
    {
        void SelectCurrency(object o)
        {
            if (o is string s)
            {
                // A string not in the list gives index -1, which leaves the picker with no
                // selection.
                CurrencyPicker.SelectedIndex = ViewModel.CurrencyList.IndexOf(s);
            }
        }
    }
}
