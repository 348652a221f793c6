/*
 * Response listing countries with their phone codes. The list is an ObservableCollection, so a
 * bound view sees items added or removed later.
 */
using System.Collections.ObjectModel;

namespace garleTix.Models
{
    public class Country
    {
        public string ReturnCode { get; set; }
        public string Message { get; set; }
        public ObservableCollection<CountryInfo> CountryInfo { get; set; }
    }

    public class CountryInfo
    {
        public string CountryName { get; set; }
        public string CountryPhoneCode { get; set; }
    }
}
