using System.Windows.Input;
using Interfaces.ClassFactory;
using Commands.Base;
using Commands.CmdParameters.AAKeyList;
using IoCContainer;
using Types.Entities.General;

namespace Commands.AAKeyList
{
    /// <summary>
    /// Create AAKey command.
    /// </summary>
    public class CmdCreateAAKey : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdCreateAAKey command.
        /// </summary>
        public CmdCreateAAKey()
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

            var cmdParams = (CmdParamsCreateAAKey)parameter;
            // A key type, a key mode and an installation are all required.
            if (cmdParams.KeyType == KeyType.None)
                return false;

            if (cmdParams.KeyMode == KeyMode.None)
                return false;

            if (cmdParams.Installation == null)
                return false;

            // The command runs only when the caller is authorised, even if all the data is valid.
            return cmdParams.IsAuthorized;
        }

        /// <summary>
        /// Executes the create AAKey process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsCreateAAKey.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var cmdParams = (CmdParamsCreateAAKey)parameter;
            // The process is resolved through IoC, not through the base ActionManager.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().AAKeysActions.CreateAAKeyProcess(cmdParams.KeyType, cmdParams.KeyMode, cmdParams.Installation);
        }
        #endregion
    }
}
