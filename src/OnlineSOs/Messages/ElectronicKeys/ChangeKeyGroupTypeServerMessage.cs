/*
 * Serializable data contract that changes a key group's type. It gives the old and new
 * KeyGroupSOType together, with installation, system, key group IDs, a RecordVersion number and an
 * access token.
 */
using OnlineSOs.Enumerations.ElectronicKeys;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class ChangeKeyGroupTypeServerMessage
    {
        /// <summary>
        /// The token starts empty, the IDs start at 0, and both group types start at Unknown, so an
        /// unset message names no real type change. RecordVersion is not assigned here, so it stays
        /// at 0.
        /// </summary>
        public ChangeKeyGroupTypeServerMessage()
        {
            AccessToken = "";
            IDInstallation = 0;
            IDSystem = 0;
            IDKeyGroup = 0;
            OldKeyGroupType = KeyGroupSOType.Unknown;
            NewKeyGroupType = KeyGroupSOType.Unknown;
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDKeyGroup { get; set; }

        [DataMember] public int RecordVersion { get; set; }

        [DataMember] public KeyGroupSOType OldKeyGroupType { get; set; }

        [DataMember] public KeyGroupSOType NewKeyGroupType { get; set; }
    }
}
