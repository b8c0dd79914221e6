/*
 * Request contract pairing an access token with a one-time password in OTPassword; both stay null
 * until set.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.SecurityTokens
{
    [DataContract]
    public class ValidatePaperKeysOTPServerMessage
    {
        public ValidatePaperKeysOTPServerMessage() { }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string OTPassword { get; set; }
    }
}
