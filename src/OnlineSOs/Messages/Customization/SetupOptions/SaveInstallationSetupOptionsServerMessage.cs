/*
 * Serializable data contract that saves installation setup options as an opaque byte array for one
 * installation ID. It carries no access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.SetupOptions
{
    [DataContract]
    public class SaveInstallationSetupOptionsServerMessage
    {
        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
