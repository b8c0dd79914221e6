/*
 * Request carrying a system id and an access token. No constructor assigns them, so SystemId
 * starts at zero and AccessToken at null until set.
 */
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.SecureServerMessages;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class GetCardBySystemIdMessage
    {
        [DataMember]
        public Int32 SystemId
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
