/*
 * Holds a DCS customer record with default values, so a fresh instance has no null links.
 */
using System.Linq;

namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a customer from DCS.
    /// </summary>
    public class DCSJSONCreateCustomerInformation
    {
        public DCSJSONCreateCustomerInformation()
        {
            // The starting values are zero ids, an empty name and locale "en"; the nested links
            // start as new empty objects whose rel and href are still null.
            aaCode = 0;
            keySystemsLink = new DCSJSONKeySystemsLink();
            name = "";
            self = new DCSJSONAtomLink();
            id = 0;
            locale = "en";
        }

        public int aaCode { get; set; }
        public DCSJSONKeySystemsLink keySystemsLink { get; set; }
        public DCSJSONAtomLink self { get; set; }
        public string locale { get; set; }
        public string name { get; set; }
        public int id { get; set; }
    }
}
