namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a master c key holder in DCS.
    /// </summary>
    public class DCSJSONMasterCKeyHolder
    {
        /// <summary>
        /// Contact details of the master C key holder sent when a key system is created.
        /// </summary>
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string phoneNumber { get; set; }
        public string email { get; set; }
    }
}
