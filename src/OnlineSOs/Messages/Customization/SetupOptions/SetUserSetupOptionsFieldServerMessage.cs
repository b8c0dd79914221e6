/*
 * Serializable data contract that sets one field of the caller's user setup options. It sends only
 * the new string value and the access token, with no user ID.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.SetupOptions
{
    [DataContract]
    public class SetUserSetupOptionsFieldServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDField { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
