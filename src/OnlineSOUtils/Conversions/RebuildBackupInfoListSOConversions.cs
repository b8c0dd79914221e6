/*
 * Converts the status of a task that rebuilds the backup list from its service-object form into
 * the program's own types. The record conversion copies each field, shifts the start time to local
 * time and sends the state through a separate mapping. That mapping throws on any state it does
 * not recognise.
 */
using OnlineSOs.CustomTasks;
using OnlineSOs.Messages.CustomTasks;
using Interfaces.Services.Backups;
using DataModel.Backups;
using CustomExceptions.Entities.CustomTask.RebuildBackupsList;
using Types.CustomTask.RebuildBackupsList;

namespace OnlineSOUtils.Conversions
{
	public static class RebuildBackupInfoListSOConversions
	{
        #region RebuildBackupInfoListSO

        /// <summary>
        /// The company code is converted by GeneralCLIQSOConversions. The state conversion below
        /// can throw, which aborts the whole conversion. The remaining fields are copied directly.
        /// </summary>
        public static IRebuildBackupInfoList RebuildBackupInfoListSOToRebuildBackupInfoList(RebuildBackupInfoListSO infoSO)
        {            
            var info = new RebuildBackupInfoList();
            info.AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeSOToAACompanyCode(infoSO.AACompanyCode);
            info.RebuildBackupListTaskInProgress = infoSO.RebuildBackupListTaskInProgress;
            // The start time goes through ToLocalTime. A UTC or unspecified-kind value is
            // converted, while a Local value is kept unchanged.
            info.RebuildStartedAt = infoSO.RebuildStartedAt.ToLocalTime();
            info.RebuildStartedBy = infoSO.RebuildStartedBy;
            info.RebuildState = RebuildBackupInfoStateSOToRebuildBackupInfoState(infoSO.RebuildState);
            info.NewBackupFilesFound = infoSO.NewBackupFilesFound;
            return info;
        }
        #endregion

        #region RebuildBackupInfoListStateSO

        public static RebuildBackupInfoListState RebuildBackupInfoStateSOToRebuildBackupInfoState(RebuildBackupInfoListStateSO stateSO)
        {
            // Exactly five states are mapped one-to-one by name. Any other value throws
            // CustomTaskRebuildBackupListStateNotValidException, which receives the state cast to
            // a byte.
            switch (stateSO)
            {
                case RebuildBackupInfoListStateSO.Pending:
                    return RebuildBackupInfoListState.Pending;
                case RebuildBackupInfoListStateSO.Processing:
                    return RebuildBackupInfoListState.Processing;
                case RebuildBackupInfoListStateSO.NotStarted:
                    return RebuildBackupInfoListState.NotStarted;
                case RebuildBackupInfoListStateSO.InProgress:
                    return RebuildBackupInfoListState.InProgress;
                case RebuildBackupInfoListStateSO.Completed:
                    return RebuildBackupInfoListState.Completed;
                default:
                    throw new CustomTaskRebuildBackupListStateNotValidException((byte)stateSO);
            }
        }
        #endregion
    }
}
