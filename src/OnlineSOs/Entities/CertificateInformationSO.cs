using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Names a certificate: subject name, issuer, validity period and the hash that identifies it.
    /// </summary>
    [DataContract]
    public class CertificateInformationSO
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Issuer { get; set; }

        [DataMember]
        public DateTime ValidFrom { get; set; }

        [DataMember]
        public DateTime ValidTo { get; set; }

        [DataMember]
        public byte[] ID { get; set; }
    }
}
