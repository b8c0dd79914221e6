/*
 * Command that starts programming a C key in the active opened system. OnCanExecute accepts only a
 * CKey list item whose key is not tied to SmartConnect and is not an authentication key. OnExecute
 * repeats the checks before calling ProgramCKeyAsync on that system's CKeysActions.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Entities.Systems;
using Commands.CmdParameters.Programming;
using Messages = MessagesManager.Messages;
using Types.CKeyList;
using Types.Entities.CLIQ;
using Types.Entities.Systems;

namespace Commands.Programming
{
    public class CmdShowCKeyProgrammingCard : CmdBase, ICommand
    {
        #region Constructors

        public CmdShowCKeyProgrammingCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var p = (CmdParamsShowCKeyProgrammingCard) parameter;

            if (p.Item == null)
            {
                return false;
            }

            // Item is cast to ICKey below, so the ItemType check must come first; other list item
            // types disable the command rather than reach the cast.
            if (p.ItemType != CKeyListItemType.CKey)
            {
                return false;
            }

            if (!CheckThatCKeyCanBeProgrammed((ICKey) p.Item))
            {
                return false;
            }

            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var p = (CmdParamsShowCKeyProgrammingCard) parameter;

            // The target system is the active one of the opened systems, not one carried by the
            // parameter.
            ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CKeysActions.ProgramCKeyAsync((ICKey) p.Item);
        }

        /// <summary>
        /// Three cases block programming: SmartConnect programming mode, a SmartConnect key type
        /// and an authentication key; any other key passes.
        /// </summary>
        private bool CheckThatCKeyCanBeProgrammed(ICKey cKey)
        {
            if (cKey.CLIQProgrammingInformation.ProgrammingMode == CLIQProgrammingMode.SmartConnect)
            {
                return false;
            }

            if (cKey.CKeyType == CKeyType.SmartConnect)
            {
                return false;
            }

            if (cKey.CKeyType == CKeyType.AuthenticationKey)
            {
                return false;
            }

            return true;
        }
        #endregion Methods
    }
}
