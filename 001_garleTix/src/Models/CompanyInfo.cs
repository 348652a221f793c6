/*
 * Response with the company's contact details, default vendor and domain ids, a WhatsApp number
 * and its languages.
 */
using System.Collections.Generic;

namespace garleTix.Models
{
    public class CompanyInfo
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public string AgentTelephone { get; set; }
        public string AgentAddress { get; set; }
        public string DefaultVendorId { get; set; }
        public string DefaultDomainId { get; set; }
        public string DefaultVendorWhatsappTelephone { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can enumerate it before anything assigns it;
        /// assigning null still replaces it.
        /// </summary>
        public List<LanguageInfo> Languages { get; set; } = new List<LanguageInfo>();
    }

    public class LanguageInfo
    {
        public int LanguageId { get; set; }
    }
}
