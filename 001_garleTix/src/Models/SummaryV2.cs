/*
 * Price summary response holding its vehicles in the shared VehicleInfo shape.
 */
using System.Collections.Generic;

namespace garleTix.Models
{
    public class SummaryV2
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public List<VehicleInfo> Vehicles { get; set; }
    }
}
