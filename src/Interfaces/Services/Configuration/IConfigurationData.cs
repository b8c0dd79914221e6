/*
 * Groups configuration into read-only sections for DCS, preselected electronic products, the email
 * server, the secure database and automatic backups. Callers change values inside a section, but
 * cannot swap the section itself.
 */
using Interfaces.Services.ConfigurationService;

namespace Interfaces.Services.Configuration
{
    public interface IConfigurationData
    {
        IConfigurationDataDCS DCS { get; }

        IConfigurationDataPreselectedElectronicProducts PreselectedElectronicProducts { get; }

        IConfigurationDataEmailServer EmailServer { get; }

        IConfigurationDataSecureDatabase SecureDatabase { get; }

        IConfigurationDataAutomaticBackupSettings AutomaticBackups { get; }
    }
}
