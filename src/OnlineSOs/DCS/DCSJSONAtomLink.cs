namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of an atom link in DCS.
    /// </summary>
    public class DCSJSONAtomLink
    {
        /// <summary>
        /// Lowercase names match the JSON field names DCS uses.
        /// </summary>
        public string rel { get; set; }
        public string href { get; set; }
    }
}
