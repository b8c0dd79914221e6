/*
 * Data-contract request naming an installation and a system by integer ID, with an access token
 * and token key; it has no constructor defaults.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Diagnostics
{
    [DataContract]
    public class GetSIQFileServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }
    }
}
