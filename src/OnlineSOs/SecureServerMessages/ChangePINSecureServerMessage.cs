using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

#pragma warning disable 1591

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Secure sever message to change the PIN value of physical token
    /// </summary>
    [DataContract]
    public class ChangePINSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tokenKey">Token Key</param>
        /// <param name="idAAKey">Token IDAAKey</param>
        /// <param name="newPIN">New PIN value</param>
        public ChangePINSecureServerMessage(TokenKeySO tokenKey, int idAAKey, ProtectedStringSerializable newPIN, AuthenticationData authenticationData)
        {
            // There is no parameterless constructor. The serializer does not need one, but code
            // that builds this message must supply all four values.
            TokenKey = tokenKey;
            IDAAKey = idAAKey;
            NewPIN = newPIN;
            // A null AuthenticationData is passed on unchanged; nothing here requires the old PIN
            // or PUK to be present.
            AuthenticationData = authenticationData;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        /// <summary>
        /// Token IDAAKey
        /// </summary>
        [DataMember]
        public int IDAAKey { get; set; }

        /// <summary>
        /// New PIN value
        /// </summary>
        [DataMember]
        public ProtectedStringSerializable NewPIN { get; set; }

        [DataMember]
        public AuthenticationData AuthenticationData { get; set; }

    }
}
