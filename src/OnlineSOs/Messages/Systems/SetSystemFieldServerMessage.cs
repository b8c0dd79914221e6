/*
 * Request data that sets one system field, picked by IDField, carrying the OldValue, the NewValue
 * and a RecordVersion alongside the system IDs.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Systems
{
    [DataContract]
    public class SetSystemFieldServerMessage
    {
        public SetSystemFieldServerMessage()
        {
            // Text fields start as empty strings rather than null and IDs as zero, so a new
            // message has no null strings.
            this.AccessToken = "";
            this.IDInstallation = 0;
            this.IDSystem = 0;
            this.IDField = 0;
            this.OldValue = "";
            this.NewValue = "";
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        /// <summary>
        /// RecordVersion is left out of the constructor and keeps the int default of zero unless a
        /// caller sets it.
        /// </summary>
        [DataMember] public int RecordVersion { get; set; }

        [DataMember] public int IDField { get; set; }

        [DataMember] public string OldValue { get; set; }

        [DataMember] public string NewValue { get; set; }
    }
}
