/*
 * Request data made of an AccessToken, a Prefix string, a NumDigits count and a long
 * StartingCounter.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SystemCYMENEXGenerator
{
    [DataContract]
    public class InitializeSystemCYMENEXGenerateServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public int NumDigits { get; set; }

        /// <summary>
        /// StartingCounter is a long, the same type as CurrentCounter in
        /// SetSystemCYMENEXGenerateServerMessage.
        /// </summary>
        [DataMember]
        public long StartingCounter { get; set; }
    }
}
