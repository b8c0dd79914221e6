/*
 * Serializable data contract for changing one preselected electronic product slot, identified by
 * IDFieldPreselectedElectronicProduct. It sends the old and new electronic product IDs as ints,
 * with a RecordVersion number and an access token. When the message is deserialized without them,
 * both IDs default to 0.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class SetConfigurationDataPreselectedElectronicProductServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDFieldPreselectedElectronicProduct { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public int OldIDElectronicProduct { get; set; }

        [DataMember]
        public int NewIDElectronicProduct { get; set; }
    }
}
