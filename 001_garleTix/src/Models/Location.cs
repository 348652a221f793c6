/*
 * Response listing rental locations by id and name, with ISAIRPORT marking airport locations.
 */
using System.Collections.Generic;

namespace garleTix.Models
{
    public class Location
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public List<LocationInfo> Locations { get; set; }
    }

    public class LocationInfo
    {
        public int LOCATIONID { get; set; }
        public string LOCATIONNAME { get; set; }
        public bool ISAIRPORT { get; set; }
    }
}
