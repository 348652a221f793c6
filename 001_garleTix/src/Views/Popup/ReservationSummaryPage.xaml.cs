/*
 * Shows a reservation summary in a popup page, with its displayed data and both callbacks supplied
 * through a view model built from the constructor arguments.
 */
using System;
using System.Collections.Generic;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.ViewModels;
using garleTix.ViewModels.Popup;
using Xamarin.Forms.Xaml;

namespace garleTix.Views.Popup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReservationSummaryPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ReservationSummaryPage(Action changeAction, Action okayAction, double totalPrice, CarListBinding carBinding, VehicleRequest vehicleRequest, IList<RentalCondition> includingServicesList, IList<ExtrasBinding> extrasList, IList<ExtrasBinding> insurancesList)
        {
            // Builds the XAML-declared elements first, so they exist when the binding context is
            // assigned on the next line.
            InitializeComponent();
            // Every constructor argument goes straight to the view model, so the XAML bindings
            // resolve against it.
            BindingContext = new ReservationSummaryPageViewModel(changeAction, okayAction, totalPrice, carBinding, vehicleRequest, includingServicesList, extrasList, insurancesList);
        }
    }
}
