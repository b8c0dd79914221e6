/*
 * Serializable data contract that looks up a default selection by installation, user and a
 * one-byte category. Unlike most messages in this namespace, it carries no access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.DefaultSelections
{
    [DataContract]
    public class LoadDefaultSelectionServerMessage
    {
        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDUser { get; set; }

        [DataMember]
        public byte Category { get; set; }
    }
}
