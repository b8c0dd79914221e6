/*
 * Request data that sets one field of a reseller, picked by IDField, and carries the OldValue, the
 * NewValue, a RecordVersion and a CountryCode.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Resellers
{
    [DataContract]
    public class SetResellerFieldServerMessage
    {
        public SetResellerFieldServerMessage()
        {
            // New messages start with empty strings rather than null and with zero IDs, so a
            // caller can leave unused text fields unset.
            this.AccessToken = "";
            this.IDReseller = 0;
            this.IDField = 0;
            this.OldValue = "";
            this.NewValue = "";
            this.CountryCode = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDReseller { get; set; }

        /// <summary>
        /// RecordVersion is not set in the constructor and so keeps the int default of zero unless
        /// a caller assigns it.
        /// </summary>
        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public int IDField { get; set; }

        [DataMember]
        public string OldValue { get; set; }

        [DataMember]
        public string NewValue { get; set; }

        [DataMember]
        public string CountryCode { get; set; }
    }
}
