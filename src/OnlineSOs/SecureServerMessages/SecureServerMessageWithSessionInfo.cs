/*
 * Base data contract that adds a serialized AccessToken string to every message deriving from it.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class SecureServerMessageWithSessionInfo
    {
        [DataMember]
        public string AccessToken { get; set; }

    }
}
