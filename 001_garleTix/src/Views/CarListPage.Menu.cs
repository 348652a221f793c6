/*
 * Handles the car list page's menu button by awaiting NavigationHelper.ShowMenu.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using System;
using Plugin.CrossPlatformTintedImage.Abstractions;
using garleTix.Helpers;
using garleTix.Models;


namespace garleTix.Views
{
    
    public partial class CarListPage : global::garleTix.Custom.CustomContentPage
    {
        /// <summary>
        /// Async void fits the event handler signature, so the sender cannot await it or catch its
        /// exceptions.
        /// </summary>
        private static async void OnMenuButtonClicked(object sender, EventArgs args)
        {
            await NavigationHelper.ShowMenu();
        }
}
}
