/*
 * Request data made of an AccessToken, an IDCard string and a TokenKeySO.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class GenerateNewPINCodeBatchServerMessage
    {
        public GenerateNewPINCodeBatchServerMessage()
        {
            // Only the TokenKey is created here, so it is never null on a new message; AccessToken
            // and IDCard start null.
            this._TokenKey = new TokenKeySO();
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string IDCard { get; set; }

        private TokenKeySO _TokenKey;

        [DataMember]
        public TokenKeySO TokenKey { get { return this._TokenKey; } set { this._TokenKey = value; } }
    }
}
