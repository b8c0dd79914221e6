/*
 * Asks the AAKey actions for a key's PIN/PUK information, but only when a key is given, it is set
 * to be programmed by key, it has been programmed and the parameter is authorized.
 */
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.Lists.AAKeyList;
using Interfaces.Entities.CLIQ;
using IoCContainer;
using Types.Entities.CLIQ;

namespace Commands.AAKeyList
{
    public class CmdShowAAKeyPinCard : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowAAKeyPinCard command.
        /// </summary>
        public CmdShowAAKeyPinCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        /// <summary>
        /// OnExecute runs this same check again, so a command invoked directly still skips a key
        /// that fails it.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            // A parameter of another type makes this cast throw.
            CmdParamsShowAAKeyPIN p = (CmdParamsShowAAKeyPIN)parameter;
            if (p.AAKey == null)
                return false;

            // A key without programming information throws here.
            if (p.AAKey.CLIQProgrammingInformation.ProgrammingMode != CLIQProgrammingMode.By_Key)
            {
                return false;
            }

            if (p.AAKey.CLIQProgrammingInformation.Programmed == false)
            {
                return false;
            }    

            // Authorization is checked last, after all the key state checks pass.
            return p.IsAuthorized;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsShowAAKeyPIN p = (CmdParamsShowAAKeyPIN)parameter;

            // The result of this call isn't used here.
            ActionManager.AAKeysActions.GetPINPUKInformationByIDAsync(p.AAKey);
        }
        #endregion
    }
}
