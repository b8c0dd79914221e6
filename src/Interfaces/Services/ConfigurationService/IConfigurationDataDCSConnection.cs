/*
 * Holds the same URL, certificate ID, certificate details and record version as the DCS
 * configuration section, but without deployment environment information.
 */
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataDCSConnection
    {
        String DCSURL { get; set; }
        Byte[] DCSCertificateID { get; set; }
        ICertificateInformation CertificateInformation { get; set; }
        Int32 RecordVersion { get; set; }
    }
}
