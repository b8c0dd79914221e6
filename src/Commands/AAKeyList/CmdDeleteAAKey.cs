using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.AAKeyList;
using IoCContainer;
using Types.Entities.General;

namespace Commands.AAKeyList
{
    /// <summary>
    /// Delete AAKey command.
    /// </summary>
    public class CmdDeleteAAKey : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdDeleteAAKey command.
        /// </summary>
        public CmdDeleteAAKey()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Evaluates if the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if the command can be executed, otherwise false.</returns>
        public bool OnCanExecute(object parameter)
        {
            // A null parameter disables the command.
            if (parameter == null)
                return false;

            CmdParamsDeleteAAKey cmdParameters = (CmdParamsDeleteAAKey)parameter;
            if (cmdParameters.AAKey == null)
            {
                return false;
            }

            // Only keys of type AAKey can be deleted here.
            if (cmdParameters.AAKey.KeyType != KeyType.AAKey)
            {
                return false;
            }

            // A key still assigned to a user, so with a non-zero Ref_IDUser, cannot be deleted.
            if (cmdParameters.AAKey.Ref_IDUser != 0)
            {
                return false;
            }

            return cmdParameters.IsAuthorized;
        }

        /// <summary>
        /// Executes the delete AAKey process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsDeleteAAKey.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsDeleteAAKey cmdParameters = (CmdParamsDeleteAAKey)parameter;
            // The key mode picks the delete routine. A mode other than AAKey or RKey passes the
            // guard but deletes nothing.
            if (cmdParameters.AAKey.KeyMode == KeyMode.AAKey)
            {
                ActionManager.AAKeysActions.DeleteAAKeyAsync(cmdParameters.AAKey);
            }

            if (cmdParameters.AAKey.KeyMode == KeyMode.RKey)
            {
                ActionManager.AAKeysActions.DeleteRKeyAsync(cmdParameters.AAKey);
            }
        }
        #endregion
    }
}
