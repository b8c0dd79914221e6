/*
 * Converts backup data received as service objects into the program's own backup types.
 * BackupInformationSOToBackupInformation copies one backup record field by field.
 * ByteToBackupRequestStatusSO reads a raw status byte into a request status value and throws on
 * any byte it does not know.
 */
using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Misc;
using Types.Entities.ElectronicProducts;
using CustomExceptions.Entities.Backups;
using Interfaces.Entities.Systems;
using DataModel.Backups;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
    public static class BackupSOConversions
    {
        #region BackupInformationSO

        /// <summary>
        /// Builds a fresh BackupInformation from the service object. The company code goes through
        /// GeneralCLIQSOConversions, and the backup time is shifted to local time; every other
        /// field is copied as is.
        /// </summary>
        public static IBackupInformation BackupInformationSOToBackupInformation(BackupInformationSO backupInformationSO)
        {
            BackupInformation backupInformation = new BackupInformation();
            backupInformation.ID = backupInformationSO.ID;
            backupInformation.AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeSOToAACompanyCode(backupInformationSO.AACompanyCode);
            backupInformation.CYMENEX = backupInformationSO.CYMENEX;
            // DateTime.ToLocalTime treats a UTC or unspecified-kind value as UTC and converts it;
            // a value already marked Local comes back unchanged.
            backupInformation.BackupDateTime = backupInformationSO.BackupDateTime.ToLocalTime();
            backupInformation.Filename = backupInformationSO.Filename;
            backupInformation.Username = backupInformationSO.Username;
            backupInformation.FileHash = backupInformationSO.FileHash;                
            return backupInformation;
        }
        #endregion

        #region BackupRequestStatusSO

        /// <summary>
        /// Conversion from byte to BackupRequestStatusSOType.
        /// </summary>
        public static BackupRequestStatusSOType ByteToBackupRequestStatusSO(byte requestStatus)
        {
            // Bytes 0 through 9 each map to exactly one status, for example 3 gives FilesCommitted
            // and 9 gives NotCompleted. Any byte from 10 to 255 reaches default and throws
            // BackupRequestStatusNotValidException carrying that byte, so an unknown status is
            // never returned.
            switch (requestStatus)
            {
                case 0:
                    return BackupRequestStatusSOType.NotUsed;
                case 1:
                    return BackupRequestStatusSOType.Submitted;
                case 2:
                    return BackupRequestStatusSOType.Started;
                case 3:
                    return BackupRequestStatusSOType.FilesCommitted;
                case 4:
                    return BackupRequestStatusSOType.FilesRolledBack;
                case 5:
                    return BackupRequestStatusSOType.Commited;
                case 6:
                    return BackupRequestStatusSOType.Error;
                case 7:
                    return BackupRequestStatusSOType.RequestCompleted;
                case 8:
                    return BackupRequestStatusSOType.TimedOut;
                case 9:
                    return BackupRequestStatusSOType.NotCompleted;
                default:
                    throw new BackupRequestStatusNotValidException(requestStatus);
            }
        }
        #endregion
    }
}
