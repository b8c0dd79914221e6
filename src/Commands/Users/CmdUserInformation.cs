/*
 * Always enabled: sends a message that opens the about window, whatever parameter is passed.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using IoCContainer;
using MessagesManager.Messages.ViewManager;
using Types.Views;

namespace Commands.Users
{
    public class CmdUserInformation : CmdBase
    {
        #region Constructors

        public CmdUserInformation()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // No condition applies here, so the guard in OnExecute never stops execution.
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            IoC.Resolve<IClassFactory>().Managers.MessageManager().Send(new OpenViewMessage(ViewType.AboutWindow));
        }

        #endregion Methods
    }
}
