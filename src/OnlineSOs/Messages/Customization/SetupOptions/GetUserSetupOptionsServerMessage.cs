/*
 * Serializable data contract whose only member is the access token for reading user setup options.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.SetupOptions
{
    [DataContract]
    public class GetUserSetupOptionsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
