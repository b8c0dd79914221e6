/*
 * Request data holding only an AccessToken.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SystemCYMENEXGenerator
{
    [DataContract]
    public class GetSystemCYMENEXGeneratorServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
