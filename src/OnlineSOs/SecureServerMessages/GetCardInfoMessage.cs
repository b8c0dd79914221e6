/*
 * Request carrying an access token, a token key and a system number string. No constructor assigns
 * them, so all three stay null until set through the properties.
 */
using OnlineSOs.Misc.TokenKey;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class GetCardInfoMessage
    {
        [DataMember]
        public ProtectedStringSerializable AccessToken
        {
            get;
            set;
        }

        [DataMember]
        public TokenKeySO TokenKey
        {
            get;
            set;
        }

        [DataMember]
        public String SystemNo // System number
        {
            get;
            set;
        }
    }
}
