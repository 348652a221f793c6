/*
 * Shows a tappable list of countries or status plans in a popup and reports the tapped item
 * through static events. Each constructor binds every row's text to one property, registers the
 * popup in a static map under one fixed key, and hooks taps; listeners can then look the popup up
 * with GetPage and close it with DisAppear.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using garleTix.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace garleTix.Views.VIP
{
    /// <summary>
    /// A popup list to choose from: a country (GET_COUNTRY) or a VIP level (the status plan GET_LOGIN
    /// gives). A pick is announced through OnSelectedCountry / OnSelectedVipLevel; a country pick also
    /// closes the popup, a level pick leaves that to its listener (GetPage, DisAppear).
    /// </summary>
    public class CrossPageModal : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// With one key, each new popup replaces the previous entry, so it holds only the most
        /// recent one.
        /// </summary>
        private static readonly Dictionary<string, Page> Pages = new Dictionary<string, Page>();

        /// <summary>
        /// Arguments are the country name, then its phone code.
        /// </summary>
        public static event System.Action<string, string> OnSelectedCountry;
        public static event System.Action<string> OnSelectedVipLevel;

        public CrossPageModal(IEnumerable<CountryInfo> countries) : this(countries, nameof(CountryInfo.CountryName))
        {
        }

        public CrossPageModal(IEnumerable<Login> statusPlans) : this(statusPlans, nameof(Login.VIPStatusName))
        {
        }

        /// <summary>
        /// textPath names the item property that each row's text binds to, e.g. "CountryName" for
        /// countries.
        /// </summary>
        private CrossPageModal(IEnumerable items, string textPath)
        {
            Pages[nameof(CrossPageModal)] = this;
            var list = new ListView
            {
                ItemsSource = items,
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new TextCell();
                    cell.SetBinding(TextCell.TextProperty, textPath);
                    return cell;
                })
            };
            list.ItemTapped += OnItemTapped;
            Content = new Frame { BackgroundColor = Color.White, Margin = new Thickness(20, 60), Content = list };
        }

        /// <summary>
        /// Returns null until a popup has been constructed.
        /// </summary>
        public static Page GetPage(string name) => Pages.TryGetValue(name, out Page page) ? page : null;

        public Task DisAppear()
        {
            // Skipping removal when the popup is not on the stack lets a second call complete at
            // once.
            return PopupNavigation.Instance.PopupStack.Contains(this)
                ? PopupNavigation.Instance.RemovePageAsync(this)
                : Task.CompletedTask;
        }

        private async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Tapped items of any other type are ignored.
            if (e.Item is CountryInfo country)
            {
                OnSelectedCountry?.Invoke(country.CountryName, country.CountryPhoneCode);
                await DisAppear();
            }
            else if (e.Item is Login plan)
            {
                OnSelectedVipLevel?.Invoke(plan.VIPStatusId);
            }
        }
    }
}
