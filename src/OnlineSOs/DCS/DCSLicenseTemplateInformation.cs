/*
 * Holds a license template for DCS with its list of features.
 */
using System.Collections.Generic;

namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a license template for DCS.
    /// </summary>
    public class DCSLicenseTemplateInformation
    {

        public DCSLicenseTemplateInformation()
        {
            // The list starts empty so callers can add features at once. The setter still accepts
            // null and replaces the list, which also drops any features added before.
            _Features = new List<DCSLicenseTemplateFeatureInformation>();
        }

        private List<DCSLicenseTemplateFeatureInformation> _Features;

        public List<DCSLicenseTemplateFeatureInformation> Features
        {
            get { return _Features; }
            set { _Features = value; }
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public int ID { get; set; }
        public string HRef { get; set; }
        public DCSLicenseTemplatePlatform Platform { get; set; }
    }
}
