/*
 * Serializable request with the same four members as the key-by-ID request: the access token plus
 * installation, system and key IDs.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class GetCKeyPositionServerMessage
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
