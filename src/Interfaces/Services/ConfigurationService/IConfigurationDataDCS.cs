/*
 * Holds the DCS URL, the certificate ID and the certificate details, the deployment environment
 * information and a record version.
 */
using Interfaces.UI.Configuration;
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataDCS
    {
        String DCSURL { get; set; }
        Byte[] DCSCertificateID { get; set; }
        ICertificateInformation CertificateInformation { get; set; }
        IDCSDeploymentEnvironmentInformation DeploymentEnvironment { get; set; }
        Int32 RecordVersion { get; set; }
    }
}
