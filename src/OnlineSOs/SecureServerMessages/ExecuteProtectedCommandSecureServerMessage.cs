/*
 * Request message naming a protected command by a port type and one command byte, with an optional
 * index and an optional index type, under a token key. It extends the session-info base message.
 */
using OnlineSOs.Misc.TokenKey;
using Optional;
using OnlineSOs.Messages.Diagnostic;
using OnlineSOs.Enumerations.UserAuthentication;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ExecuteProtectedCommandSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// This is the only constructor, so the class has no parameterless form. Index and
        /// IndexType are separate Options, so either can be None while the other holds a value.
        /// </summary>
        public ExecuteProtectedCommandSecureServerMessage(TokenKeySO tokenKey, SecureCommandPortType portType, byte commandCode,
            Option<int> index, Option<IndexType> indexType)
        {
            TokenKey = tokenKey;
            PortType = portType;
            CommandCode = commandCode;
            Index = index;
            IndexType = indexType;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public SecureCommandPortType PortType { get; set; }
        [DataMember]
        public byte CommandCode { get; set; }
        [DataMember]
        public Option<int> Index { get; set; }
        [DataMember]
        public Option<IndexType> IndexType { get; set; }
    }
}
