namespace OnlineSOs.Entities
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represent a system not transfered to the installation
    /// </summary>
    [DataContract]
    public class SystemNotTranferedSO
    {
        /// <summary>
        /// Manufacutring key system
        /// </summary>
        [DataMember]
        public string CYMENEX { get; set; }

        /// <summary>
        /// Error describing the issue
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }
    }
}
