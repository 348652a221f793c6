/*
 * Vehicle search response. Each VehicleInfo carries vendor, location and attribute ids,
 * availability, payment options, display text, images, rental conditions and prices. The extras
 * and summary responses use the same element type.
 */
using System.Collections.Generic;

namespace garleTix.Models
{
    public class Vehicle
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public List<VehicleInfo> Vehicles { get; set; }
    }

    /// <summary>One element of the service's VEHICLES list (GET_VEHICLES_V2, GET_VEHICLE_EXTRAS, GET_SUMMARY).</summary>
    public class VehicleInfo
    {
        /// <summary>
        /// Ints, matching the int VendorId and VehicleId of ExtraRequest and SummaryV2Request.
        /// </summary>
        public int VENDORID { get; set; }
        public int VEHICLEID { get; set; }
        public int PICKUPLOCATIONID { get; set; }
        public int RETURNLOCATIONID { get; set; }
        public int VENDORPICKUPLOCATIONID { get; set; }
        public int VENDORPICKUPLOCATIONTYPEID { get; set; }
        public int VENDORRETURNLOCATIONID { get; set; }
        public int VENDORRETURNLOCATIONTYPEID { get; set; }
        public int VEHICLETYPEID { get; set; }
        public int TRANSMISSIONTYPEID { get; set; }
        public int VEHICLECATEGORYID { get; set; }
        public int PASSENGERQUANTITYID { get; set; }
        public int FUELTYPEID { get; set; }
        public int BAGGAGEQUANTITYID { get; set; }
        public bool ISAVAILABLE { get; set; }
        /// <summary>
        /// Advance and credit-card payment types are ints, while delivery payment is a bool, so
        /// they are tested differently.
        /// </summary>
        public int ADVANCEPAYMENTTYPE { get; set; }
        public int CREDITCARDPAYMENTTYPE { get; set; }
        public bool DELIVERYPAYMENTACTIVE { get; set; }
        public string VEHICLENAME { get; set; }
        /// <summary>
        /// Lists are not initialized here, unlike CompanyInfo.Languages, so they can be null.
        /// </summary>
        public List<VehicleImage> VEHICLEIMAGES { get; set; }
        public int RENTALDURATION { get; set; }
        public int MINIMUMRENTALDURATIONDAYS { get; set; }
        /// <summary>
        /// Each display text sits next to its id field, for example FUELTYPE with FUELTYPEID.
        /// </summary>
        public string TRANSMISSIONTYPE { get; set; }
        public string FUELTYPE { get; set; }
        public string VEHICLECATEGORY { get; set; }
        public string BAGGAGEQUANTITY { get; set; }
        public string PASSENGERQUANTITY { get; set; }
        public List<RentalCondition> RENTALCONDITIONS { get; set; }
        /// <summary>
        /// Base, current and pay-now prices plus discount totals, all doubles, so CurrencyConverter
        /// can format them.
        /// </summary>
        public double DAILYPRICEBASE { get; set; }
        public double TOTALPRICEBASE { get; set; }
        public double DAILYPRICE { get; set; }
        public double TOTALPRICE { get; set; }
        public double TOTALPRICEPAYNOW { get; set; }
        public double ONEWAYFEE { get; set; }
        public double DISCOUNTTOTALPRICE { get; set; }
        public double DISCOUNTTOTALPRICEPAYNOW { get; set; }
    }

    public class VehicleImage
    {
        public string VEHICLEIMAGE { get; set; }
    }

    public class RentalCondition
    {
        public string RENTALCONDITIONNAME { get; set; }
    }
}
