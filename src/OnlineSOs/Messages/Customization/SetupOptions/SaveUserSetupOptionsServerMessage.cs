/*
 * Serializable data contract that saves one user's setup options, keyed by installation and user
 * IDs. The options travel as an opaque byte array, and the message carries no access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.SetupOptions
{
    [DataContract]
    public class SaveUserSetupOptionsServerMessage
    {
        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDUser { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
