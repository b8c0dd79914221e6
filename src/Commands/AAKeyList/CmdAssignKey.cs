using System.Windows.Input;
using Interfaces.Entities.General;
using Commands.CmdParameters.AAKeyList;
using MessagesManager;
using MessagesManager.Messages.AAKeyList;
using IoCContainer;
using Types.Views;
using Interfaces.Actions;
using Commands.Base;

namespace Commands.AAKeyList
{
    /// <summary>
    /// Command to assign a key to a user.
    /// </summary>
    public class CmdAssignKey : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdAssignKey command.
        /// </summary>
        public CmdAssignKey()
        {
            // The base class calls these delegates.
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Evaluates if this command can be executed on passed parameter instance.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool OnCanExecute(object parameter)
        {
            // Any non-null parameter enables the command, so the type is only checked at
            // execution.
            if (parameter == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the assigning key process.
        /// </summary>
        /// <param name="parameter"></param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The parameter must be an IAAKey itself, not a parameter wrapper. The call is fired
            // without being awaited.
            ActionManager.UserActions.IssueKeyToUserAsync((IAAKey)parameter);
        }
        #endregion
    }
}
