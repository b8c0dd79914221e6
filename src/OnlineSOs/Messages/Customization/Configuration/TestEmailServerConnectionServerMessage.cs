/*
 * Serializable data contract that sends an SMTP server address and port, with an access token, for
 * a connection test. It carries no credentials.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class TestEmailServerConnectionServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string SmtpServerAddress { get; set; }

        [DataMember]
        public int SmtpServerPort { get; set; }
    }
}
