/*
 * Serializable request that names one key by installation, system and key ID, along with the
 * caller's access token. No defaults are set.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class GetCKeyByIDServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        [DataMember]
        public int IDCKey { get; set; }
    }
}
