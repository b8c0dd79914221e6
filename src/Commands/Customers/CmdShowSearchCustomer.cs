/*
 * Command that is always executable and opens the customer search through the customer actions of
 * the action manager.
 */
using System;
using System.Windows.Input;

using Commands.Base;


namespace Commands.Customers
{
    public class CmdShowSearchCustomer : CmdBase, ICommand
    {
        public CmdShowSearchCustomer()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        private bool OnCanExecute(object parameter)
        {
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }
            // The action manager is fetched from the class factory on every execution, and the
            // command parameter is ignored.
            var actionManager = ClassFactory.Managers.ActionManager();
            actionManager.CustomerActions.ShowSearchCustomer();
        }
    }
}
