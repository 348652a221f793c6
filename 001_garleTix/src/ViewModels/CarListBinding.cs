/*
 * Holds the data for one car offer shown in a list: identifiers, display text, images, rental
 * conditions and prices. The id and text properties are plain auto-properties that raise no change
 * notification, so a bound view shows only the values set before binding. The price, one-way fee,
 * service and VIP properties call OnPropertyChanged from Base on every set, even when the value is
 * unchanged, so they can be updated after the item is on screen.
 */
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Notify;
using System.Collections.Generic;
using System.Linq;

namespace garleTix.ViewModels
{
    public class CarListBinding : Base
    {
        #region Properties
        public int VendorId { get; set; }
        public int VehicleId { get; set; }
        public int PickupLocationId { get; set; }
        public int ReturnLocationId { get; set; }
        public int VendorPickupLocationId { get; set; }
        public int VendorPickupLocationTypeId { get; set; }
        public int VendorReturnLocationId { get; set; }
        public int VendorReturnLocationTypeId { get; set; }
        public int VehicleTypeId { get; set; }
        public int TransmissionTypeId { get; set; }
        public int VehicleCategoryId { get; set; }
        public int PassengerQuantityId { get; set; }
        public int FuelTypeId { get; set; }
        public int BaggageQuantityId { get; set; }
        public bool IsAvailable { get; set; }
        public int AdvancedPaymentType { get; set; }
        public int CrediCardPaymentType { get; set; }
        public bool DeliveryPaymentActive { get; set; }

        private double _dailyPriceBase;
        private double _totalPriceBase;
        private double _dailyPrice;
        private double _totalPrice;
        private double _totalPricePayNow;
        private double _oneWayFee;
        private bool _showIncludingServices;
        /// <summary>
        /// Computed once per instance when the item is created: true only when the stored VIP
        /// status equals Approved and IsVIP is also set. Later changes to Settings are not picked
        /// up unless IsConfirmedVIP is assigned.
        /// </summary>
        private bool _isConfirmedVIP = Settings.VIPStatus == (int)VIP.VIPStatus.Approved && Settings.IsVIP;

        public string VehicleName { get; set; }
        public List<VehicleImage> VehicleImages { get; set; }
        public string VehicleImage { get; set; }
        public int RentalDurationDays { get; set; }
        public int MinumumRentalDurationDays { get; set; }
        public bool OneWayFeeVisible { get; set; }
        public string TransmissionType { get; set; }
        public string FuelType { get; set; }
        public string VehicleCategory { get; set; }
        public string BaggageQuantity { get; set; }
        public string PassengerQuantity { get; set; }
        public List<RentalCondition> RentalConditions { get; set; }
        public bool IsStrikeThroughDailyPrice { get; set; }
        public bool IsStrikeThroughTotalPrice { get; set; }
        /// <summary>
        /// Checks only the first image. It is false when VehicleImages is null or empty, when its
        /// first entry is null, or when that entry's VEHICLEIMAGE is null or empty, even if later
        /// entries have images.
        /// </summary>
        public bool HasAnyImage => !string.IsNullOrEmpty(VehicleImages?.FirstOrDefault()?.VEHICLEIMAGE);
        public bool HasPayNow { get; set; }
        public bool IsTotalPriceAndPayNowEquals { get; set; }
        /// <summary>
        /// Each of these setters stores the value and notifies under its own property name only. No
        /// related price or flag is recalculated or notified.
        /// </summary>
        public double DailyPriceBase { get => _dailyPriceBase; set { _dailyPriceBase = value; OnPropertyChanged(nameof(DailyPriceBase)); } }
        public double TotalPriceBase { get => _totalPriceBase; set { _totalPriceBase = value; OnPropertyChanged(nameof(TotalPriceBase)); } }
        public double DailyPrice { get => _dailyPrice; set { _dailyPrice = value; OnPropertyChanged(nameof(DailyPrice)); } }
        public double TotalPrice { get => _totalPrice; set { _totalPrice = value; OnPropertyChanged(nameof(TotalPrice)); } }
        public double TotalPricePayNow { get => _totalPricePayNow; set { _totalPricePayNow = value; OnPropertyChanged(nameof(TotalPricePayNow)); } }
        public double OneWayFee { get => _oneWayFee; set { _oneWayFee = value; OnPropertyChanged(nameof(OneWayFee)); } }
        public bool ShowIncludingServices { get => _showIncludingServices; set { _showIncludingServices = value; OnPropertyChanged(nameof(ShowIncludingServices)); } }
        public bool IsConfirmedVIP { get => _isConfirmedVIP; set { _isConfirmedVIP = value; OnPropertyChanged(nameof(IsConfirmedVIP)); } }
        #endregion
    }
}
