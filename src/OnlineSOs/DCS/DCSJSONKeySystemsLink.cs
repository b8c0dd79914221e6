namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a key system from DCS.
    /// </summary>
    public class DCSJSONKeySystemsLink
    {
        /// <summary>
        /// Link to the key systems of a customer.
        /// </summary>
        public string rel { get; set; }
        public string href { get; set; }
    }
}
