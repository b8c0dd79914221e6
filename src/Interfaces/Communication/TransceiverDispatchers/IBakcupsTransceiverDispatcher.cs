/*
 * Declares calls to request a manual backup, read a user's backup-request summary and a page of
 * stored backups, and restore one stored backup. Further calls read the state of a running
 * restore, cancel it, or clear manual restore requests.
 */
using System.Threading.Tasks;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Systems;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    /// <summary>
    /// Backups and restores are addressed by installation and system ids, or by the cymenex string for
    /// restores.
    /// </summary>
    public interface IBakcupsTransceiverDispatcher
    {
        Task RequestManualBackup(int idInstallation, int idSystem);

        IBackupRequestsSummary GetBackupRequestsSummary(int idUserInstallation, int idUser);

        IBackupInformationsRangeInformation GetBackupsInformationRangeByCYMENEX(AACompanyCode aaCode, string cymenex, int rangeFrom, int rangeTo);

        /// <summary>
        /// backupInfoID names the single stored backup to restore for this installation and
        /// cymenex.
        /// </summary>
        Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID);

        Task CleanManualRestoreRequests(string cymenex);

        IRestoreSystemInformation GetRestoringSystemInformation(string cymenex);
        
        /// <summary>
        /// Unlike the other restore calls, this one is synchronous and returns an int.
        /// </summary>
        int CancelRestoreSystemBackup(string cymenex);
    }
}
