/*
 * Serializable request to change a cylinder's sides type, naming the cylinder by installation,
 * system and cylinder ID. It carries the old and new enum values and a record version, with no
 * defaults set.
 */
using System.Runtime.Serialization;

using OnlineSOs.Enumerations.Cylinders;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class SetCylinderTypeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int IDCylinder { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public CylinderSidesTypeSO OldValue { get; set; }

        [DataMember]
        public CylinderSidesTypeSO NewValue { get; set; }
    }
}
