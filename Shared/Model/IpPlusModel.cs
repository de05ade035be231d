/*
 * Holds the location record for one IP address: continent, country, prov, city and district,
 * zipcode, timezone, lat, lng, radius and accuracy, and owner, isp, asnumber, source, areacode and
 * adcode. Every field is a string, so any parsing or number conversion is left to the code that
 * reads it.
 */
namespace Shared.Model
{
    public class IpPlusModel
    {
        public string continent { get; set; }
        public string country { get; set; }
        public string zipcode { get; set; }
        public string timezone { get; set; }
        public string accuracy { get; set; }
        public string owner { get; set; }
        public string isp { get; set; }
        public string source { get; set; }
        public string areacode { get; set; }
        public string adcode { get; set; }
        public string asnumber { get; set; }
        public string lat { get; set; }
        public string lng { get; set; }
        public string radius { get; set; }
        public string prov { get; set; }
        public string city { get; set; }
        public string district { get; set; }
    }
}
