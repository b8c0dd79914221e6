/*
 * Serializable request that carries an access token and an integer code to look up.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.BrandingCode
{
    [DataContract]
    public class GetBrandingCodeByCodeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int Code { get; set; }
    }
}
