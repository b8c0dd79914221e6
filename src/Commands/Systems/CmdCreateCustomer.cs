/*
 * Requests creation of a new customer by sending a CreateCustomerMessage through the message
 * manager resolved from the IoC container. The command takes no input and is always enabled.
 */
using IoCContainer;
using MessagesManager.Messages.Systems;
using System;
using System.Windows.Input;

namespace Commands.Systems
{
    public class CmdCreateCustomer : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdCreateCustomer()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The parameter is not used; the message is sent with no payload.
            IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.MessageManager().Send(new CreateCustomerMessage());
        }
        #endregion
    }
}
