/*
 * Request to create several electronic keys at once: the same installation, system and group IDs
 * as the single-key message, plus a count and an IsCLIQConnect flag. AccessToken starts empty, not
 * null.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
    [DataContract]
    public class CreateElectronicKeysRangeServerMessage
    {
        public CreateElectronicKeysRangeServerMessage()
        {
            AccessToken = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int IDGroup { get; set; }

        [DataMember]
        public int HowManyElectronicKeys { get; set; }

        [DataMember]
        public bool IsCLIQConnect { get; set; }
    }
}
