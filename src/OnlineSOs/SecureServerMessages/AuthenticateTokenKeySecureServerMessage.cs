/*
 * Request message that carries a token key, a sub-operation selector and an opaque byte payload.
 * It extends the session-info base message, so whatever that base serializes is sent along with
 * these three members.
 */
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.SecureServerMessages;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class AuthenticateTokenKeySecureServerMessage : SecureServerMessageWithSessionInfo 
    {
        public AuthenticateTokenKeySecureServerMessage()
        {
        }

        /// <summary>
        /// Stores the three arguments as given. SubData keeps the caller's array by reference, so
        /// later changes to that array show up in the message.
        /// </summary>
        public AuthenticateTokenKeySecureServerMessage(TokenKeySO tokenKey,
            AuthenticateTokenKeySubOperation subOperation, byte[] subData)
        {
            TokenKey = tokenKey;
            SubOperation = subOperation;
            SubData = subData;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public AuthenticateTokenKeySubOperation SubOperation { get; set; }
        [DataMember]
        public Byte[] SubData { get; set; }
    }
}
