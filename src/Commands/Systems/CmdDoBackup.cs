/*
 * Requests a manual backup of the Data carried by a CmdParamsDoBackup. The command is enabled only
 * when the parameter has that type and its Data is not null.
 */
using Commands.Base;
using Commands.CmdParameters.Systems;
using System.Windows.Input;

namespace Commands.Systems
{
    public class CmdDoBackup : CmdBase, ICommand
    {
        #region Constructors

        public CmdDoBackup()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // The as-cast turns a parameter of another type into null, so a wrong type disables
            // the command instead of throwing.
            CmdParamsDoBackup cmdParams = parameter as CmdParamsDoBackup;

            if (cmdParams == null)
                return false;

            if (cmdParams.Data is null)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsDoBackup cmdParams = (CmdParamsDoBackup)parameter;

            ActionManager.BackupActions.RequestManualBackup(cmdParams.Data);
        }

        #endregion Methods
    }
}
