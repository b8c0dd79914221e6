/*
 * Data-contract request carrying an access token, token key, port and a one-byte command code, so
 * the code runs from 0 to 255.
 */
using OnlineSOs.Misc.TokenKey;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Diagnostic
{
    [DataContract]
    public class ExecuteProtectedCommandMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public SecureCommandPortType Port { get; set; }

        [DataMember]
        public byte CommandCode { get; set; }

        /// <summary>
        /// Option from the Optional library lets Index and IndexType be absent, which is different
        /// from an index of zero.
        /// </summary>
        [DataMember]
        public Option<int> Index { get; set; }

        [DataMember]
        public Option<IndexType> IndexType { get; set; }
    }
}
