/*
 * Requests restoring a backup, identified by its CYMENEX and ID, into a target installation. It
 * starts a RestoreBackup job and passes the job to the request.
 */
using Commands.CmdParameters.Systems;
using System;
using System.Windows.Input;
using Types.General;

namespace Commands.Systems
{
    public class CmdRestoreBackup : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdRestoreBackup()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
            _JobType = JobType.RestoreBackup;
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // Only Data is checked; the parameter itself is cast directly to
            // CmdParamsRestoreBackup.
            if (((CmdParamsRestoreBackup)parameter).Data == null) return false;
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsRestoreBackup cmdParamsRestoreBackupSystem = (CmdParamsRestoreBackup)parameter;

            // A target of zero or less falls back to installation 1. For example, 0 or -2 become
            // 1, while 5 stays 5.
            int targetIDInstallation = (cmdParamsRestoreBackupSystem.TargetIDInstallation > 0 ?
                cmdParamsRestoreBackupSystem.TargetIDInstallation : 1);

            ActionManager.BackupActions.RequestRestoreBackup(
                targetIDInstallation, cmdParamsRestoreBackupSystem.Data.CYMENEX, cmdParamsRestoreBackupSystem.Data.ID,
                JobManager.StartJob(JobType.RestoreBackup));
        }
        #endregion
    }
}
