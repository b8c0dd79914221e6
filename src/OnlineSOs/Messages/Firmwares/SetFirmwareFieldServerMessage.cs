/*
 * Serializable request to change one field of a firmware, chosen by IDFirmware and IDField. It
 * carries the old and new values as strings and a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class SetFirmwareFieldServerMessage
    {
        /// <summary>
        /// Strings start empty and IDs at 0. RecordVersion is not assigned, so it keeps the int
        /// default of 0.
        /// </summary>
        public SetFirmwareFieldServerMessage()
        {
            AccessToken = "";
            IDFirmware = 0;
            IDField = 0;
            OldValue = "";
            NewValue = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDFirmware { get; set; }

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
