namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a license template feature for DCS.
    /// </summary>
    public class DCSLicenseTemplateFeatureInformation
    {
        /// <summary>
        /// Feature as used inside the service, with PascalCase names.
        /// </summary>
        public string Name { get; set; }
        public int ID { get; set; }
        public string Description { get; set; }
    }
}
