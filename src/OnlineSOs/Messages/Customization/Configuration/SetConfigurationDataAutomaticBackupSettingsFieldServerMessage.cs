/*
 * Serializable data contract for changing one automatic backup setting, identified by IDField. It
 * carries the old and new values as strings, a RecordVersion number and an access token. No
 * constructor is declared, so the strings default to null and the ints to 0.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class SetConfigurationDataAutomaticBackupSettingsFieldServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDField { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public string OldValue { get; set; }

        [DataMember]
        public string NewValue { get; set; }
    }
}
