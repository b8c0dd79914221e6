/*
 * Reply pairing a data byte array with an integer result. The parameterless constructor sets an
 * empty array and a result of 0; the other constructor stores whatever array it is given, null
 * included.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerReplies
{
    [DataContract]
    public class EncryptGenericSecureServerReply
    {
        public EncryptGenericSecureServerReply()
        {
            Data = new byte[0];
            Result = 0;
        }

        public EncryptGenericSecureServerReply(byte[] data, int result)
        {
            Data = data;
            Result = result;
        }

        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public int Result { get; set; }
    }
}
