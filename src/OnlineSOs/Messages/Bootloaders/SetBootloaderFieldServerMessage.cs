/*
 * Serializable request to change one field of a bootloader, chosen by IDBootloader and IDField. It
 * carries the old and new values as strings, along with a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Bootloaders
{
    [DataContract]
    public class SetBootloaderFieldServerMessage
    {
        /// <summary>
        /// The token and both values start as empty strings and the IDs at 0. RecordVersion is not
        /// assigned here, so it keeps the int default of 0.
        /// </summary>
        public SetBootloaderFieldServerMessage()
        {
            AccessToken = "";
            IDBootloader = 0;
            IDField = 0;
            OldValue = "";
            NewValue = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDBootloader { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public int IDField { get; set; }

        [DataMember]
        public string OldValue { get; set; }

        [DataMember]
        public string NewValue { get; set; }

    }
}
