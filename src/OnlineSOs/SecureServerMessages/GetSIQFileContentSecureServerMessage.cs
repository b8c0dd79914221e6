using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Data contract for reading a file's content. It is authenticated by the token key, the CYMENEX
    /// and the inherited AccessToken.
    /// </summary>
    [DataContract]
    public class GetSIQFileContentSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// There is no parameterless constructor, which is fine for the data contract serializer.
        /// </summary>
        public GetSIQFileContentSecureServerMessage(TokenKeySO tokenKey, string cymenex)
        {
            this.TokenKey = tokenKey;
            this.CYMENEX = cymenex;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }
    }
}
