/*
 * Command that starts programming a CLIQ Go electronic key in the active opened system.
 * OnCanExecute accepts only an ElectronicKey list item whose programming mode is not SmartConnect.
 * OnExecute repeats that check before calling ProgramElectronicKeyAsync on the system's
 * ElectronicKeysActions.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Entities.Systems;
using Commands.CmdParameters.Programming;
using Messages = MessagesManager.Messages;
using Types.KeyList;
using Types.Entities.CLIQ;

namespace Commands.Programming
{
    public class CmdShowCLIQGoKeyProgrammingCard : CmdBase, ICommand
    {
        #region Constructors

        public CmdShowCLIQGoKeyProgrammingCard()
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

            var p = (CmdParamsShowCLIQGoKeyProgrammingCard) parameter;

            if (p.Item == null)
            {
                return false;
            }

            // The ItemType check comes before the cast to IElectronicKey, so other list items
            // disable the command instead of throwing InvalidCastException.
            if (p.ItemType != KeyListItemType.ElectronicKey)
            {
                return false;
            }

            if (!CheckThatKeyCanBeProgrammed((IElectronicKey) p.Item))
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

            var p = (CmdParamsShowCLIQGoKeyProgrammingCard) parameter;

            ClassFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.ProgramElectronicKeyAsync((IElectronicKey) p.Item);
        }

        /// <summary>
        /// Unlike the C key check, only the SmartConnect programming mode blocks an electronic key;
        /// the key type is not checked.
        /// </summary>
        private bool CheckThatKeyCanBeProgrammed(IElectronicKey key)
        {
            if (key.CLIQProgrammingInformation.ProgrammingMode == CLIQProgrammingMode.SmartConnect)
            {
                return false;
            }

            return true;
        }
        #endregion Methods
    }
}
