using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// No constructor sets defaults, so every string member stays null until assigned. ID and
    /// ResellerID are separate members of different types.
    /// </summary>
    [DataContract]
    public class ResellerSO
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string ResellerID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ActivationCode { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string MobilePhone { get; set; }

        [DataMember]
        public string PrefixPhone { get; set; }

        /// <summary>
        /// Entire database record version stamp
        /// </summary>
        [DataMember]
        public int RecordVersion { get; set; }

        /// <summary>
        /// Global, unique, 128-bit id used for synchronization between client and server
        /// </summary>
        [DataMember]
        public Guid Guid { get; set; }

        /// <summary>
        /// Reseller Number
        /// This is only used in the client application to search for a reseller by the user.
        /// </summary>
        [DataMember]
        public string ResellerNumber { get; set; }
    }
}
