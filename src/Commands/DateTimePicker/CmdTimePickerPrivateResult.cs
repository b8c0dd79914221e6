/*
 * Command that turns a CmdParamsTimePickerPrivateResult into a TimePickerResultPrivateMessage. It
 * sends the message through the message manager of the IoC-resolved class factory.
 */
using System;
using Commands.Base;
using Commands.CommandParameters.DateTimePickers;

namespace Commands.DateTimePicker
{
    public class CmdTimePickerPrivateResult : CmdBase
    {
        public CmdTimePickerPrivateResult()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        /// <summary>
        /// Null disables the command. A non-null parameter of another type throws
        /// InvalidCastException at the direct cast.
        /// </summary>
        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }
            var parameters = (CmdParamsTimePickerPrivateResult)parameter;
            var dt = parameters.DateTime;
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }
            var parameters = (CmdParamsTimePickerPrivateResult)parameter;
            var classFactory = IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();
            // The message is built from DateTime and ID; the parameter's Time property is not
            // used.
            var message = new MessagesManager.Messages.DateTimePicker.TimePickerResultPrivateMessage(parameters.DateTime, parameters.ID);
            classFactory.Managers.MessageManager().Send(message);
        }
    }
}
