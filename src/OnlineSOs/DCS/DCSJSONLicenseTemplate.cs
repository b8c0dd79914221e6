using System.Linq;

namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a license template from DCS.
    /// </summary>
    public class DCSJSONLicenseTemplate
    {
        /// <summary>
        /// Array, as received in the JSON.
        /// </summary>
        public DCSJSONLicenseTemplateFeature[] features { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public DCSJSONAtomLink self { get; set; }
        /// <summary>
        /// Numeric id of the template.
        /// </summary>
        public int id { get; set; }
        public string platform { get; set; }
    }
}
