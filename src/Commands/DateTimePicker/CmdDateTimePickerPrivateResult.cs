/*
 * Command that turns a CmdParamsDateTimePickerPrivateResult into a
 * DateTimePickerResultPrivateMessage. It sends the message through the message manager of the
 * IoC-resolved class factory.
 */
using System;
using Commands.Base;
using Commands.CommandParameters.DateTimePickers;

namespace Commands.DateTimePicker
{
    public class CmdDateTimePickerPrivateResult : CmdBase
    {
        public CmdDateTimePickerPrivateResult()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        /// <summary>
        /// Null disables the command. The direct cast makes a parameter of any other type throw
        /// InvalidCastException instead of returning false.
        /// </summary>
        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }
            var parameters = (CmdParamsDateTimePickerPrivateResult)parameter;
            var dt = parameters.DateTime;
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }
            var parameters = (CmdParamsDateTimePickerPrivateResult)parameter;
            var classFactory = IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();
            // Only DateTime and ID go into the message; the Time property is not read.
            var message = new MessagesManager.Messages.DateTimePicker.DateTimePickerResultPrivateMessage(parameters.DateTime, parameters.ID);
            classFactory.Managers.MessageManager().Send(message);
        }
    }
}
