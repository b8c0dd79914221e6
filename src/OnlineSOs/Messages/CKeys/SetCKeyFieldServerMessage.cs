/*
 * Serializable request to change one field of a key, named by installation, system and key ID plus
 * a field ID. It carries the old and new values as strings and a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class SetCKeyFieldServerMessage
    {
        /// <summary>
        /// Strings start empty and IDs at 0. RecordVersion is not assigned, so it keeps its default
        /// of 0.
        /// </summary>
        public SetCKeyFieldServerMessage()
        {
            AccessToken = "";
            IDInstallation = 0;
            IDSystem = 0;
            IDCKey = 0;
            IDField = 0;
            OldValue = "";
            NewValue = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int IDCKey { get; set; }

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
