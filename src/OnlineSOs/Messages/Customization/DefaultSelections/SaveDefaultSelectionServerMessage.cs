/*
 * Serializable data contract that stores a default selection for an installation, user and
 * one-byte category. The selection is an opaque byte array, Data, which this class does not
 * interpret. It carries no access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.DefaultSelections
{
    [DataContract]
    public class SaveDefaultSelectionServerMessage
    {
        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDUser { get; set; }

        [DataMember]
        public byte Category { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
