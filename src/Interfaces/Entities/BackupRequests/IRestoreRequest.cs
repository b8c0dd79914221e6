/*
 * Repeats every IBackupRequest property by name without inheriting from it. It adds restore
 * tracking through IDBackupInfo, SectionsToRestore, RestoredSections and NextSectionToRestoreID.
 */
using System;
using Types.Entities.Misc;
namespace Interfaces.Entities.BackupRequests
{
    public interface IRestoreRequest
    {
        int BackupRequestID { get; set; }
        int SystemIDInstallation { get; set; }
        int SystemID { get; set; }
        DateTime RequestDateTime { get; set; }
        int UserIDInstallation { get; set; }
        int UserID { get; set; }
        BackupRequestStatus Status { get; set; }
        DateTime ProcessedDateTime { get; set; }
        int ResultCode { get; set; }
        string CYMENEX { get; set; }
        BackupRequestType Type { get; set; }
        int IDBackupInfo { get; set; }
        /// <summary>
        /// The interface enforces no bound between RestoredSections and SectionsToRestore.
        /// </summary>
        int SectionsToRestore { get; set; }
        int RestoredSections { get; set; }
        int NextSectionToRestoreID { get; set; }
    }
}
