/*
 * Opens the reseller-assignment frame, but only when the parameter is an AuthorizableCmdParams
 * whose IsAuthorized is set.
 */
using Commands.CmdParameters;
using MessagesManager.Messages.FrameManager;
using System;
using Types.Views;

namespace Commands.Systems
{
    public class CmdAssignResellerToSystems : Base.CmdBase
    {
        #region Constructors
        public CmdAssignResellerToSystems()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // A null parameter, or one of any other type, fails the as-cast and gives false, so
            // the command stays disabled.
            return (parameter as AuthorizableCmdParams)?.IsAuthorized ?? false;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            MessageManager.Send(new ShowFrameMessage(FrameType.System_ResellerAssignment));
        }
        #endregion
    }
}
