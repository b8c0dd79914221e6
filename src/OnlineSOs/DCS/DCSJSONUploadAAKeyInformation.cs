namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of an AA key stored in DCS.
    /// </summary>
    public class DCSJSONUploadAAKeyInformation
    {
        /// <summary>
        /// All fields are strings, sent to DCS as given.
        /// </summary>
        public string deviceType { get; set; }
        public string gr { get; set; }
        public string uid { get; set; }
        public string marking { get; set; }
        public string aaCompany { get; set; }
        public string aaType { get; set; }
    }
}
