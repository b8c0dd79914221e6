using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.AAKeyList;
using MessagesManager.Messages.AAKeyList;

namespace Commands.AAKeyList
{
    /// <summary>
    /// Refresh AAKey List command.
    /// </summary>
    public class CmdRefreshAAKeyList : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdRefreshAAKeyList command.
        /// </summary>
        public CmdRefreshAAKeyList()
        {
            _CanExecuteMethod = CanExecuteMethod;
            _ExecuteMethod = ExecuteMethod;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Evaluates if the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if the command can be executed, otherwise false.</returns>
        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null)
                return false;

            CmdParamsRefreshAAKeyList cmdParameters = (CmdParamsRefreshAAKeyList)parameter;
            // An installation ID must be positive.
            if (cmdParameters.CurrentIdInstallation <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Executes the refreshAAKey process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsRefreshAAKeyList.</param>
        public void ExecuteMethod(object parameter)
        {
            if (!CanExecuteMethod(parameter))
                return;

            CmdParamsRefreshAAKeyList cmdParameters = (CmdParamsRefreshAAKeyList)parameter;
            // An empty first argument is passed to the message along with the installation and the
            // ShowAll flag.
            ClassFactory.Managers.MessageManager().Send(new RefreshAAKeyListMessage(string.Empty, cmdParameters.CurrentIdInstallation, cmdParameters.ShowAll));
        }
        #endregion
    }
}
