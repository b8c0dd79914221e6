/*
 * Serializable data contract that sets the email server configuration in one message: server name,
 * port, username and password, with a RecordVersion number and an access token. Unlike the
 * field-by-field setters, it sends no old values. The port is a plain int and is not range-checked
 * in this class.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class SetConfigurationDataEmailServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public int ServerPort { get; set; }

        [DataMember]
        public string ServerUsername { get; set; }

        [DataMember]
        public string ServerPassword { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
