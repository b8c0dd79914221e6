/*
 * Request data that sets one user field, picked by IDField, carrying the OldValue, the NewValue
 * and a RecordVersion along with IDInstallation and IDUser.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class SetUserFieldServerMessage
    {
        public SetUserFieldServerMessage()
        {
            // Strings start empty rather than null and IDs start at zero, so an untouched message
            // carries no null text.
            this.AccessToken = "";
            this.IDInstallation = 0;
            this.IDUser = 0;
            this.IDField = 0;
            this.OldValue = "";
            this.NewValue = "";
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDUser { get; set; }

        /// <summary>
        /// RecordVersion is not assigned in the constructor and so keeps the int default of zero.
        /// </summary>
        [DataMember] public int RecordVersion { get; set; }

        [DataMember] public int IDField { get; set; }

        [DataMember] public string OldValue { get; set; }

        [DataMember] public string NewValue { get; set; }
    }
}
