/*
 * Any non-null parameter enables the command. Execution casts the parameter to
 * CmdParamsCancelRestoreSystemBackup and resolves the message manager and the action manager from
 * the IoC container on each run.
 */
using Commands.Base;
using Commands.CmdParameters.Systems;
using Interfaces.ClassFactory;
using IoCContainer;
using Messages.Systems;
using System.Windows.Input;

namespace Commands.Systems
{
    /// <summary>
    /// Cancels restoring a backup by notifying listeners and then the backup action, both with the
    /// same CYMENEX value.
    /// </summary>
    public class CmdCancelRestoreSystemBackup : CmdBase, ICommand
    {
        #region Constructors

        public CmdCancelRestoreSystemBackup()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // Only a null parameter disables the command; the parameter's content is not inspected
            // here.
            if (parameter == null)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsCancelRestoreSystemBackup cmdParams = (CmdParamsCancelRestoreSystemBackup)parameter;

            var messageManager = IoC.Resolve<IClassFactory>().Managers.MessageManager();
            // The message is sent before the backup action is called, so the notification comes
            // first in the sequence.
            messageManager.Send(new CancelRestoreSystemBackupMessage(cmdParams.CYMENEX));

            var actionManager = IoC.Resolve<IClassFactory>().Managers.ActionManager();
            actionManager.BackupActions.CancelRestoreSystemBackup(cmdParams.CYMENEX);
        }

        #endregion Methods
    }
}
