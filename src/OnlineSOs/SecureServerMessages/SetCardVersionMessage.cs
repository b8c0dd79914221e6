/*
 * Request carrying a card id, a version number, a token key and an access token. No constructor
 * assigns them, so Version starts at zero and the other three at null.
 */
using OnlineSOs.Misc.TokenKey;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class SetCardVersionMessage
    {
        [DataMember]
        public String CardId
        {
            get;
            set;
        }

        [DataMember]
        public Int32 Version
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
        public ProtectedStringSerializable AccessToken
        {
            get;
            set;
        }
    }
}
