/*
 * Data-contract request changing one electronic product's motor driver, sending old and new Int16
 * values with a RecordVersion; without a constructor, the token starts null and the numbers at
 * zero.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class SetElectronicProductMotorDriverServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDElectronicProduct { get; set; }

        [DataMember]
        public Int16 OldMotorDriver { get; set; }

        [DataMember]
        public Int16 NewMotorDriver { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
