/*
 * Response for the extras step: the matching vehicles plus the extras, each with id, name,
 * description, type, per-day value, increasable marker and price.
 */
using System.Collections.Generic;

namespace garleTix.Models
{
    public class Extra
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public List<VehicleInfo> Vehicles { get; set; }
        public List<ExtraInfo> Extras { get; set; }
    }

    public class ExtraInfo
    {
        public int EXTRAID { get; set; }
        public string EXTRANAME { get; set; }
        public string EXTRADESCRIPTION { get; set; }
        public string EXTRATYPE { get; set; }
        /// <summary>
        /// An int, while EXTRAQUANTITYINCREASABLE is a string, so the two need different checks.
        /// </summary>
        public int EXTRAPERDAY { get; set; }
        public string EXTRAQUANTITYINCREASABLE { get; set; }
        public double PRICE { get; set; }
    }
}
