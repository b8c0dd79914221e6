/*
 * Data-contract request to change one key firmware field, picked by IDField, of one electronic
 * product, sending old and new values as strings, so any setting travels as text. The constructor
 * empties the token and both values and zeroes the IDs; RecordVersion defaults to zero.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class SetElectronicProductKeyFirmwareDataSettingsFieldServerMessage
    {
        public SetElectronicProductKeyFirmwareDataSettingsFieldServerMessage()
        {
            this.AccessToken = "";
            this.IDElectronicProduct = 0;
            this.IDField = 0;
            this.OldValue = "";
            this.NewValue = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDElectronicProduct { get; set; }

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
