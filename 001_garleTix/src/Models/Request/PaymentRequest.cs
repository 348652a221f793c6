/*
 * Payment request bodies. PaymentSettingsRequest asks for bank settings by BinNo and amount.
 * Post3dSecureControlRequest carries card, order and callback data for a 3-D Secure check.
 * VendorInfoRequest fetches a vendor by id and currency. Amounts and card fields are strings; only
 * the bank ids are ints.
 */
namespace garleTix.Models.Request
{
    public class PaymentSettingsRequest
    {
        public string Language { get; set; }
        public string VendorId { get; set; }
        public string DomainId { get; set; }
        public string BinNo { get; set; }
        public bool AdvancedPaymentTypeActive { get; set; }
        /// <summary>
        /// A string, so the caller fixes the number format, such as the decimal separator, before
        /// sending.
        /// </summary>
        public string PaymentAmount { get; set; }
    }

    public class Post3dSecureControlRequest
    {
        public string Language { get; set; }
        public string Currency { get; set; }
        public string VendorId { get; set; }
        public string DomainId { get; set; }
        /// <summary>
        /// Ints, matching BankInfo.BANKID and BANKVENDORID in the settings response.
        /// </summary>
        public int BankId { get; set; }
        public int BankVendorId { get; set; }
        public string CustomerEmailAddress { get; set; }
        public string CardHolder { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Expiry year and month are separate strings; this type fixes neither their length nor
        /// their format.
        /// </summary>
        public string ExpiredYear { get; set; }
        public string ExpiredMonth { get; set; }
        public string SecurityCode { get; set; }
        public string InstallmentCount { get; set; }
        public string PaymentAmount { get; set; }
        public string OrderNo { get; set; }
        public string IPAdress { get; set; }
        public string CallBackUrl { get; set; }
        /// <summary>
        /// Fourteen free strings, Param1 to Param14, with no meaning fixed here.
        /// </summary>
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public string Param5 { get; set; }
        public string Param6 { get; set; }
        public string Param7 { get; set; }
        public string Param8 { get; set; }
        public string Param9 { get; set; }
        public string Param10 { get; set; }
        public string Param11 { get; set; }
        public string Param12 { get; set; }
        public string Param13 { get; set; }
        public string Param14 { get; set; }
    }

    public class VendorInfoRequest
    {
        public string Language { get; set; }
        public string Currency { get; set; }
        public string VendorId { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public string Param3 { get; set; }
        public string Param4 { get; set; }
        public string Param5 { get; set; }
        public string Param6 { get; set; }
    }
}
