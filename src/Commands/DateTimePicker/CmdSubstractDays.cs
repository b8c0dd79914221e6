/*
 * Command that is always executable and publishes a SubstractDaysMessage through the message
 * manager resolved from the IoC container.
 */
using System;

using Commands.Base;
using Commands.CommandParameters.DateTimePickers;

using Interfaces.Managers;

using MessagesManager.Messages.DateTimePicker;

namespace Commands.DateTimePicker
{
    public class CmdSubstractDays : CmdBase
    {
        public CmdSubstractDays()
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
            // The message manager is resolved on each run. The message is created with no
            // arguments, so the command parameter is not passed on.
            IoCContainer.IoC.Resolve<IMessageManager>().Send(new SubstractDaysMessage());
        }
    }
}
