using System;

namespace CustomizationServices.ConfigurationService.ConfigurationDataParts
{
    /// <summary>
    /// ServiceConfigurationData part naming a certificate: subject name, issuer, validity period
    /// and the hash that identifies it in the certificate store.
    /// </summary>
    public class CertificateInformation : Interfaces.Services.ConfigurationService.ICertificateInformation
    {
        public String Name { get; set; }
        public String Issuer { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public Byte[] ID { get; set; }
    }
}
