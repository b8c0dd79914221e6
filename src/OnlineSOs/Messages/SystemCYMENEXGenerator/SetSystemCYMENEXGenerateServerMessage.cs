/*
 * Request data made of an AccessToken, a long CurrentCounter and an int RecordVersion; both
 * numbers default to zero.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SystemCYMENEXGenerator
{
    [DataContract]
    public class SetSystemCYMENEXGenerateServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public long CurrentCounter { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
