/*
 * Describes a certificate by name, issuer, validity window and a byte-array identifier.
 */
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface ICertificateInformation
    {
        String Name { get; set; }
        String Issuer { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime ValidTo { get; set; }
        Byte[] ID { get; set; }
    }
}
