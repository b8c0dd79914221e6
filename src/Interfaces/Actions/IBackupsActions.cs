/*
 * Declares backup actions for a system: starting a manual backup, editing the automatic backup
 * settings and the time window, and reading backup status for an installation and a user. It also
 * declares restoring a backup, reading restore information and cancelling a restore, all keyed by
 * CYMENEX. The restore request is awaited and reports progress through an IJob, while status and
 * restore information are read synchronously.
 */
using System.Threading.Tasks;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.Systems;

namespace Interfaces.Actions
{
    public interface IBackupsActions
    {
        Task RequestManualBackup(ISystem system);
        void ChangeStartBackupTime(System.TimeSpan dateTime, string id);
        void ChangeFinishBackupTime(System.TimeSpan dateTime, string id);
        /// <summary>
        /// Takes a field id plus both the old and the new value. Despite the Async suffix it
        /// returns void, so callers cannot await it.
        /// </summary>
        void SetConfigurationDataAutomaticBackupSettingsAsync(IConfigurationDataAutomaticBackupSettings automaticBackup, int idField,
            object oldValue, object newValue);
        IBackupRequestsSummary GetBackupStatus(int IDInstallation, int IDUser);
        /// <summary>
        /// Restores by CYMENEX and backup id; progress is reported through the job.
        /// </summary>
        Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID, IJob job);
        IRestoreSystemInformation GetRestoringSystemInformation(string cymenex);
        /// <summary>
        /// Keyed by CYMENEX, like GetRestoringSystemInformation.
        /// </summary>
        void CancelRestoreSystemBackup(string cymenex);
    }
}
