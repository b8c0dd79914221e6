namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates a list of DCSJSONLicenseTemplate.
    /// </summary>
    public class DCSJSONLicenseTemplates
    {
        /// <summary>
        /// Templates come wrapped in a field named array.
        /// </summary>
        public DCSJSONLicenseTemplate[] array { get; set; }
    }
}
