using System.Threading.Tasks;
using Interfaces.Services.Systems;
using OnlineSOs.Misc;
using Types.General;

namespace Interfaces.Services
{
    using Entities.BackupRequests;
    using Entities.EntityRanges;

    /// <summary>
    /// Backup requests and restore operations; restore operations are addressed by CYMENEX.
    /// </summary>
    public interface IBackupsService
    {
        Task RequestManualBackup(int idInstallation, int idSystem);

        /// <summary>
        /// Parameter names here are capitalised, unlike the other members.
        /// </summary>
        IBackupRequestsSummary GetBackupStatus(int IDInstallation, int IDUser);

        IBackupInformationsRangeInformation GetBackupsInformationRangeByCYMENEX(AACompanyCode aaCode, string cymenex, int rangeFrom, int rangeTo);

        /// <summary>
        /// Restores the backup identified by backupInfoID into the system with this CYMENEX.
        /// </summary>
        Task RequestRestoreBackup(int idInstallation, string cymenex, int backupInfoID);

        Task CleanManualRestoreRequests(string cymenex);

        IRestoreSystemInformation GetRestoringSystemInformation(string cymenex);

        /// <summary>
        /// Cancels a restore by CYMENEX and returns an int.
        /// </summary>
        int CancelRestoreSystemBackup(string cymenex);
    }
}
