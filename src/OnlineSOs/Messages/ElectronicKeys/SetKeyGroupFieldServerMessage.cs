/*
 * Serializable data contract that changes one field of a key group, identified by IDField. It
 * sends the previous and new values as strings, with installation, system and key group IDs, a
 * RecordVersion number and an access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class SetKeyGroupFieldServerMessage
    {
        /// <summary>
        /// Strings start empty rather than null, and the IDs start at 0. RecordVersion is not
        /// assigned here, so it stays at 0.
        /// </summary>
        public SetKeyGroupFieldServerMessage()
        {
            AccessToken = "";
            IDInstallation = 0;
            IDSystem = 0;
            IDKeyGroup = 0;
            IDField = 0;
            OldValue = "";
            NewValue = "";
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDKeyGroup { get; set; }

        [DataMember] public int RecordVersion { get; set; }

        [DataMember] public int IDField { get; set; }

        [DataMember] public string OldValue { get; set; }

        [DataMember] public string NewValue { get; set; }
    }
}
