/*
 * Request bodies for one rental period. VehicleRequest searches vehicles between two locations,
 * ExtraRequest asks for one vendor vehicle's extras, and SummaryV2Request prices a chosen vehicle
 * with its extras. All three share language, currency, pickup and return dates and times, a token
 * and six free parameters.
 */
using System;

namespace garleTix.Models.Request
{
    public class VehicleRequest
    {
        public string Language { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Whole LocationInfo objects here, while the other two requests take plain int ids.
        /// </summary>
        public LocationInfo PickupLocation { get; set; }
        public LocationInfo ReturnLocation { get; set; }
        public DateTime PickupDate { get; set; }
        public DateTime ReturnDate { get; set; }
        public TimeSpan PickupTime { get; set; }
        public TimeSpan ReturnTime { get; set; }
        /// <summary>
        /// Set separately from PickupLocation.ISAIRPORT; nothing in this type keeps the two equal.
        /// </summary>
        public bool IsPickupAirport { get; set; }
        public bool IsReturnAirport { get; set; }
        public string Token { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public string Param5 { get; set; }
        public string Param6 { get; set; }
    }

    public class ExtraRequest
    {
        public string Language { get; set; }
        public string Currency { get; set; }
        public int PickupLocationId { get; set; }
        public int ReturnLocationId { get; set; }
        public DateTime PickupDate { get; set; }
        public DateTime ReturnDate { get; set; }
        public TimeSpan PickupTime { get; set; }
        public TimeSpan ReturnTime { get; set; }
        /// <summary>
        /// Ints here, while ReservationPostRequest holds vendor and vehicle ids as strings.
        /// </summary>
        public int VendorId { get; set; }
        public int VehicleId { get; set; }
        public string Token { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public string Param5 { get; set; }
        public string Param6 { get; set; }
    }

    public class SummaryV2Request
    {
        public string Language { get; set; }
        public string Currency { get; set; }
        public int PickupLocationId { get; set; }
        public int ReturnLocationId { get; set; }
        public DateTime PickupDate { get; set; }
        public DateTime ReturnDate { get; set; }
        public TimeSpan PickupTime { get; set; }
        public TimeSpan ReturnTime { get; set; }
        public int VendorId { get; set; }
        public int VehicleId { get; set; }
        /// <summary>
        /// One string of extra ids, in the same form as ReservationPostRequest.ExtraIdList.
        /// </summary>
        public string ExtraIdList { get; set; }
        public string Token { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public string Param5 { get; set; }
        public string Param6 { get; set; }
    }
}
