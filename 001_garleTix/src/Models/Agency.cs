/*
 * Response shapes that each pair a ReturnCode and Message with data. AgencyInformation carries
 * agencies with their commission; VendorInfo carries the vendor's rent contract string.
 */
using System.Collections.Generic;

namespace garleTix.Models
{
    public class AgencyInformation
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public List<AgencyInfo> Agencies { get; set; }
    }

    public class AgencyInfo
    {
        public double AGENCYCOMMISSION { get; set; }
    }

    public class VendorInfo
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public string VendorRentContract { get; set; }
    }
}
