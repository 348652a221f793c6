/*
 * Payment-related responses. PaymentSettings lists banks, each with bank ids and a 3-D Secure
 * status; ThreeDSecureControl returns a 3-D Secure HTML key.
 */
using System.Collections.Generic;

namespace garleTix.Models
{
    public class PaymentSettings
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Starts empty, so the list is not null unless something assigns null.
        /// </summary>
        public List<BankInfo> Bank { get; set; } = new List<BankInfo>();
    }

    public class BankInfo
    {
        public int BANKID { get; set; }
        public int BANKVENDORID { get; set; }
        public int THREEDSTATUS { get; set; }
    }

    public class ThreeDSecureControl
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public string ThreeDsHtmlKey { get; set; }
    }
}
