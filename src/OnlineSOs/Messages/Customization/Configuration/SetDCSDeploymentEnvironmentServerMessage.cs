/*
 * Serializable data contract that sets a DCS deployment environment by URL and description. It
 * also carries a RecordVersion number and an access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class SetDCSDeploymentEnvironmentServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string URL { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
