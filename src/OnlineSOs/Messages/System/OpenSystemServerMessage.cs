/*
 * Request data naming a system by IDInstallation and IDSystem, with an AccessToken and a
 * TokenKeySO; TokenKey starts null because there is no constructor.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class OpenSystemServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
    }
}
