using System;
using CustomizationServices.Generic;
using Interfaces.Services.ConfigurationService;
using Interfaces.UI.Configuration;

namespace CustomizationServices.ConfigurationService.ConfigurationDataParts
{
    /// <summary>
    /// ServiceConfiguration Data part for the DCS server; certificate and deployment environment
    /// start empty, not null. Without its deployment environment it is the DCS connection.
    /// </summary>
    public class ConfigurationDataDCS : IConfigurationDataDCS, IConfigurationDataDCSConnection
    {
        public String DCSURL { get; set; }
        public Byte[] DCSCertificateID { get; set; }
        public ICertificateInformation CertificateInformation { get; set; } = new CertificateInformation();
        public IDCSDeploymentEnvironmentInformation DeploymentEnvironment { get; set; } = new DCSDeploymentEnvironmentInformation();
        public Int32 RecordVersion { get; set; }
    }

    /// <summary>
    /// ServiceConfiguration Data part for the automatic backups.
    /// </summary>
    public class ConfigurationDataAutomaticBackupSettings : IConfigurationDataAutomaticBackupSettings
    {
        public Boolean EnableAutomaticBackups { get; set; }
        public TimeSpan StartAutomaticBackupsTime { get; set; }
        public Boolean EnableEndAutomaticBackupTime { get; set; }
        public TimeSpan EndAutomaticBackupsTime { get; set; }
        public Int32 RecordVersion { get; set; }
    }
}

namespace CustomizationServices.Generic
{
    /// <summary>
    /// A DCS deployment environment: its address and description.
    /// </summary>
    public class DCSDeploymentEnvironmentInformation : IDCSDeploymentEnvironmentInformation
    {
        public string Description { get; set; }
        public string URL { get; set; }
    }
}
