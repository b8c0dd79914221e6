/*
 * Postal address of six string parts, all null until set; SystemSO's constructor creates one, so a
 * new system has an address object even when every part is empty.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.General
{
    [Serializable]
    [DataContract]
    public class AddressSO
    {
        [DataMember]
        public String Address1 { get; set; }
        [DataMember]
        public String Address2 { get; set; }
        [DataMember]
        public String City { get; set; }
        [DataMember]
        public String ZipCode { get; set; }
        [DataMember]
        public String State { get; set; }
        [DataMember]
        public String Country { get; set; }
    }
}
