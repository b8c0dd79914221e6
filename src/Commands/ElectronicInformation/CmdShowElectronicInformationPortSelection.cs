/*
 * Command that is always executable and opens the port selection for electronic information
 * through the action manager.
 */
using System;
using System.Windows.Input;

using Commands.Base;

namespace Commands.ElectronicInformation
{
    public class CmdShowElectronicInformationPortSelection : CmdBase, ICommand
    {
        public CmdShowElectronicInformationPortSelection()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }
            // The parameter is ignored; the port selection itself lets the user choose the port.
            ActionManager.ElectronicInformationActions.ShowElectronicInformationSelectPort();
        }
    }
}
