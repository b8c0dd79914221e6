/*
 * Configures automatic backups with an on/off switch, a start TimeSpan, an end TimeSpan and a
 * record version.
 */
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataAutomaticBackupSettings
    {
        Boolean EnableAutomaticBackups { get; set; }

        TimeSpan StartAutomaticBackupsTime { get; set; }

        /// <summary>
        /// The end time has its own enable flag, so a schedule can have a start without an end.
        /// </summary>
        Boolean EnableEndAutomaticBackupTime { get; set; }

        TimeSpan EndAutomaticBackupsTime { get; set; }

        Int32 RecordVersion { get; set; }
    }
}
