/*
 * Reservation responses. ReservationPost returns the numbers of posted bookings. Reservation
 * returns booking details: customer, company, flights, vehicle, locations, dates, included
 * services, prices and payment type.
 */
using System;
using System.Collections.Generic;

namespace garleTix.Models
{
    public class ReservationPost
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// A list; nothing here guarantees that it holds any element.
        /// </summary>
        public List<ReservationPostInfo> Reservation { get; set; }
    }

    public class ReservationPostInfo
    {
        public string RESERVATIONNO { get; set; }
    }

    public class Reservation
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public List<ReservationInfo> ReservationInfo { get; set; }
    }

    public class ReservationInfo
    {
        public string RESERVATIONNO { get; set; }
        /// <summary>
        /// Plain DateTime values with no time zone field, so their meaning depends on how they are
        /// filled.
        /// </summary>
        public DateTime RESERVATIONDATETIME { get; set; }
        public string RESERVATIONSTATUS { get; set; }
        public string PDFURL { get; set; }
        public int CUSTOMERINSTUTIONTYPENO { get; set; }
        public string CUSTOMERNAME { get; set; }
        public string CUSTOMERSURNAME { get; set; }
        public string CUSTOMEREMAIL { get; set; }
        public string CUSTOMERTELEPHONE { get; set; }
        public string CUSTOMERPERSONALNUMBER { get; set; }
        public string FLIGHTNOARRIVAL { get; set; }
        public string FLIGHTNODEPARTURE { get; set; }
        public string COMPANYTITLE { get; set; }
        public string COMPANYTAXOFFICE { get; set; }
        public string COMPANYTAXNO { get; set; }
        public string COMPANYADDRESS { get; set; }
        /// <summary>
        /// Rental length as an int; its unit is not stated in this type.
        /// </summary>
        public int RENTALDURATION { get; set; }
        public string VEHICLENAME { get; set; }
        public string VENDORPICKUPLOCATIONNAME { get; set; }
        public string VENDORRETURNLOCATIONNAME { get; set; }
        public DateTime PICKUPDATETIME { get; set; }
        public DateTime RETURNDATETIME { get; set; }
        public string RESERVATIONEXTRA { get; set; }
        public string RESERVATIONINCLUDEDSERVICES { get; set; }
        /// <summary>
        /// Prices are doubles, and their currency is in CURRENCYISOCODE. CurrencyConverter would
        /// show Settings.LastSelectedCurrency instead, so it can mislabel these.
        /// </summary>
        public double DAILYPRICE { get; set; }
        public double EXTRAPRICE { get; set; }
        public double ONEWAYFEE { get; set; }
        public double TOTALPRICE { get; set; }
        public string CURRENCYISOCODE { get; set; }
        public string PAYMENTTYPE { get; set; }
    }
}
