/*
 * Request to change one field of an AA key; it sends both the old and the new value along with the
 * record version. The constructor sets the strings to empty and the IDs to zero, and RecordVersion
 * keeps its default of 0.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
    [DataContract]
    public class SetAAKeyFieldServerMessage
    {
        public SetAAKeyFieldServerMessage()
        {
            AccessToken = "";
            IDAAKey = 0;
            IDField = 0;
            OldValue = "";
            NewValue = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDAAKey { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public int IDField { get; set; }

        [DataMember]
        public string OldValue { get; set; }

        [DataMember]
        public string NewValue { get; set; }
    }
}
