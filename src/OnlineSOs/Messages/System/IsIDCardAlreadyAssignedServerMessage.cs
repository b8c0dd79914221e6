/*
 * Request data made of an AccessToken, a TokenKeySO and the IDCard string; every member starts
 * null.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class IsIDCardAlreadyAssignedServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public string IDCard { get; set; }
    }
}
