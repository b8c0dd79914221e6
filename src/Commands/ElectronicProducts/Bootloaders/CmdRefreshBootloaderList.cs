/*
 * Command that is always executable and asks for a bootloader list refresh. It sends a new
 * RefreshBootloaderListMessage through the class factory's message manager.
 */
using System;
using System.Windows.Input;

using Commands.Base;

using MessagesManager.Messages.ElectronicProducts.Bootloaders;

namespace Commands.ElectronicProducts.Bootloaders
{
    public class CmdRefreshBootloaderList : CmdBase, ICommand
    {
        public CmdRefreshBootloaderList()
        {
            _CanExecuteMethod = new Predicate<object>(CanExecuteMethod);
            _ExecuteMethod = new Action<object>(ExecuteMethod);
        }

        public bool CanExecuteMethod(object parameter)
        {
            return true;
        }

        public void ExecuteMethod(object parameter)
        {
            if (!CanExecuteMethod(parameter))
            {
                return;
            }
            // A fresh message is created for each execution, and it carries no data from the
            // command parameter.
            RefreshBootloaderListMessage msg = new RefreshBootloaderListMessage();
            ClassFactory.Managers.MessageManager().Send(msg);
        }
    }
}
