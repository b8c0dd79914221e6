/*
 * Base for access requests, holding the access token, token key, installation ID and system ID
 * that derived messages inherit and send.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    [DataContract]
    public class ServerMessageWithSystemIdentitySo {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IdInstallation { get; set; }

        [DataMember]
        public int IdSystem { get; set; }
    }
}
