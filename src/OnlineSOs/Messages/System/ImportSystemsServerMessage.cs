/*
 * Request data made of an AccessToken, a TokenKeySO and an InstallationId; TokenKey is null until
 * a caller assigns it.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class ImportSystemsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int InstallationId { get; set; }
    }
}
