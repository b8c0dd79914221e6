/*
 * Data-contract request to change one field, picked by IDField, of one electronic product, sending
 * old and new values as strings with a RecordVersion. The constructor empties the token and both
 * values and zeroes the IDs; RecordVersion keeps its default of zero.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class SetElectronicProductGeneralFieldServerMessage
    {
        public SetElectronicProductGeneralFieldServerMessage()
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
