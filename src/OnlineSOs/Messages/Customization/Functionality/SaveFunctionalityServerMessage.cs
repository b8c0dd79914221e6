/*
 * Serializable data contract that sends an opaque byte array of functionality data for one
 * installation. It carries no access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Functionality
{
    [DataContract]
    public class SaveFunctionalityServerMessage
    {
        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
