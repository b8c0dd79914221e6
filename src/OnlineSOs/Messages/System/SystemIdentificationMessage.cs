/*
 * Request data naming a system by InstallationId and SystemId, with an AccessToken and a
 * TokenKeySO, all unset by default.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class SystemIdentificationMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int InstallationId { get; set; }

        [DataMember]
        public int SystemId { get; set; }
    }
}
