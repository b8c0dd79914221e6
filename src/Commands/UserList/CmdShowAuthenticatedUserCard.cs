/*
 * Opens the card of the authenticated user by handing off to the user actions. The constructor
 * binds both handlers to the CmdBase delegates, and the parameter is never read.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using IoCContainer;
using System.Windows.Input;

namespace Commands.UserList
{
    /// <summary>
    /// Opens the card of the logged-in user; it is always executable.
    /// </summary>
    public class CmdShowAuthenticatedUserCard : CmdBase, ICommand
    {
        #region Constructors

        public CmdShowAuthenticatedUserCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The action manager is resolved from the IoC container's class factory on each
            // execution, and no user is passed to the call.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().UserActions.ShowAuthenticatedUserCard();
        }

        #endregion Methods
    }
}
