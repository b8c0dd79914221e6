using Commands.CmdParameters.General;
using Commands.Base;
using IoCContainer;
using MessagesManager;
using MessagesManager.Messages.ViewManager;
using Parameters;
using Types.General;
using Types.Views;
using Interfaces.Commands;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command shows the administrators list frame when it is given a concrete frame type.
    /// </summary>
    public class CmdShowAdministratorsList : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowAdministratorsList command.
        /// </summary>
        public CmdShowAdministratorsList()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Evaluates if the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if the command can be executed, otherwise false.</returns>
        public bool OnCanExecute(object parameter)
        {
            // A direct cast lets null through, which the next check handles, but any other type
            // throws InvalidCastException.
            CmdParamsShowFrame p = (CmdParamsShowFrame)parameter;

            if (p == null)
                return false;

            // FrameType.None names no frame, so the command stays disabled.
            if (p.FrameType == FrameType.None)
                return false;

            return true;
        }

        /// <summary>
        /// Executes the show admin tool administrators list process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsShowFrame.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The frame the parameter names: the administrators' list.
            ActionManager.CustomizationActions.ShowFrame(((CmdParamsShowFrame)parameter).FrameType);
        }
        #endregion
    }
}
