/*
 * Opens the system information sheet for the value passed as parameter. The value is first stored
 * as a SystemInformationParameter in the parameter manager, and then an OpenViewMessage for the
 * sheet is sent.
 */
using Interfaces.Managers;
using IoCContainer;
using ParametersManager.Parameters.SystemInformation;
using System;
using Types.Views;

namespace Commands.Systems
{
    public class CmdOpenInformation : Base.CmdBase
    {
        #region Constructors
        public CmdOpenInformation()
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

            IMessageManager messageManager = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.MessageManager();

            // This is registered before the open message is sent, so the parameter is already in
            // the manager when the view is requested. The parameter must be non-null because
            // ToString is called on it.
            IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ParameterManager().AddParameter(
                new SystemInformationParameter(parameter.ToString()));

            messageManager.Send(new MessagesManager.Messages.ViewManager.OpenViewMessage(ViewType.SystemInformationSheet));
        }
        #endregion
    }
}
