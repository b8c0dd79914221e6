/*
 * Serializable request to change one field of a cylinder, named by installation, system and
 * cylinder ID plus a field ID. It carries the old and new values as strings and a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class SetCylinderFieldServerMessage
    {
        /// <summary>
        /// Strings start empty and IDs at 0. RecordVersion is not assigned, so it keeps the int
        /// default of 0.
        /// </summary>
        public SetCylinderFieldServerMessage()
        {
            AccessToken = "";
            IDInstallation = 0;
            IDSystem = 0;
            IDCylinder = 0;
            IDField = 0;
            OldValue = "";
            NewValue = "";
        }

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
        public int IDField { get; set; }

        [DataMember]
        public string OldValue { get; set; }

        [DataMember]
        public string NewValue { get; set; }

    }
}
