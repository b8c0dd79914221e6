/*
 * Request data holding only an AccessToken.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SystemCYMENEXGenerator
{
    [DataContract]
    public class ResetSystemCYMENEXGenerateServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
