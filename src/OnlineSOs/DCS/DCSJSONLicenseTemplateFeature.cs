using System.Linq;

namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a license template feature from DCS.
    /// </summary>
    public class DCSJSONLicenseTemplateFeature
    {
        /// <summary>
        /// Feature of a license template as received in JSON.
        /// </summary>
        public string name { get; set; }
        public int id { get; set; }
        public string desc { get; set; }
    }
}
