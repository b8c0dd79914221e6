/*
 * Describes a rebuild of the backup list for one company code: whether it is running, when and by
 * whom it started, its state, and how many new backup files it has found.
 */
using Types.CustomTask.RebuildBackupsList;
using Types.General;
using System;

namespace Interfaces.Services.Backups
{
    public interface IRebuildBackupInfoList
    {
        AACompanyCode AACompanyCode { get; set; }
        Boolean RebuildBackupListTaskInProgress { get; set; }
        DateTime RebuildStartedAt { get; set; }
        String RebuildStartedBy { get; set; }
        RebuildBackupInfoListState RebuildState { get; set; }
        Int32 NewBackupFilesFound { get; set; }
    }
}
