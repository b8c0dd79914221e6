using System.Runtime.Serialization;

namespace OnlineSOs.Replies.EncryptionKeys
{
    /// <summary>
    /// Secure server reply message for get encryption key operation.
    /// </summary>
    [DataContract]
    public class GetEncryptionKeyServerReply
    {
        /// <summary>
        /// These are public fields, and both stay null until assigned.
        /// </summary>
        [DataMember]
        public byte[] Key;

        [DataMember]
        public byte[] Vector;
    }
}
