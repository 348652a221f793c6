/*
 * Reservation request bodies. ReservationPostRequest carries locations, dates and times, vehicle,
 * extras, customer, company, flight and payment data, plus an UpdateResNo. ReservationRequest
 * fetches one booking by number, and ReservationsRequest lists bookings for a token.
 */
using System;

namespace garleTix.Models.Request
{
    public class ReservationPostRequest
    {
        public string Language { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Location ids are strings here, while ExtraRequest and SummaryV2Request use ints, so
        /// values must be converted between the two.
        /// </summary>
        public string PickupLocationId { get; set; }
        public string ReturnLocationId { get; set; }
        /// <summary>
        /// Date and time are separate fields; this type never combines PickupDate with PickupTime.
        /// </summary>
        public DateTime PickupDate { get; set; }
        public DateTime ReturnDate { get; set; }
        public TimeSpan PickupTime { get; set; }
        public TimeSpan ReturnTime { get; set; }
        public string VendorId { get; set; }
        public string VehicleId { get; set; }
        /// <summary>
        /// One string holding several extra ids; the caller chooses the separator.
        /// </summary>
        public string ExtraIdList { get; set; }
        /// <summary>
        /// A string here, while ReservationInfo returns CUSTOMERINSTUTIONTYPENO as an int.
        /// </summary>
        public string CustomerInstutionTypeNo { get; set; }
        public string CustomerName { get; set; }
        public string CustomerSurname { get; set; }
        public string CustomerTelephone { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPersonalNumber { get; set; }
        public string CustomerNote { get; set; }
        public string CustomerExplanation { get; set; }
        public string CompanyTitle { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyTaxOffice { get; set; }
        public string CompanyTaxNo { get; set; }
        public string FlightNoArrival { get; set; }
        public string FlightNoDeparture { get; set; }
        public string CustomerIP { get; set; }
        /// <summary>
        /// The paid amount is a string, like PaymentAmount in the payment requests.
        /// </summary>
        public string PaidAmount { get; set; }
        public bool SendMail { get; set; }
        public string UpdateResNo { get; set; }
        /// <summary>
        /// Three payment flags; nothing in this type stops more than one from being true.
        /// </summary>
        public bool CreditCardPaymentTypeActive { get; set; }
        public bool AdvancePaymentTypeActive { get; set; }
        public int BankId { get; set; }
        public int BankVendorId { get; set; }
        public string CreditCardHolder { get; set; }
        public string CreditCardNo { get; set; }
        public string ExpiredYear { get; set; }
        public string ExpiredMonth { get; set; }
        public string SecurityCode { get; set; }
        public string InstallmentCount { get; set; }
        public bool ThreedPaymentActive { get; set; }
        /// <summary>
        /// Fourteen free values, named Param1Value to Param14Value, unlike the ParamN fields of the
        /// other requests.
        /// </summary>
        public string Param1Value { get; set; }
        public string Param2Value { get; set; }
        public string Param3Value { get; set; }
        public string Param4Value { get; set; }
        public string Param5Value { get; set; }
        public string Param6Value { get; set; }
        public string Param7Value { get; set; }
        public string Param8Value { get; set; }
        public string Param9Value { get; set; }
        public string Param10Value { get; set; }
        public string Param11Value { get; set; }
        public string Param12Value { get; set; }
        public string Param13Value { get; set; }
        public string Param14Value { get; set; }
    }

    public class ReservationRequest
    {
        public string Language { get; set; }
        public string ReservationNo { get; set; }
    }

    public class ReservationsRequest
    {
        public string Language { get; set; }
        public string Token { get; set; }
    }
}
