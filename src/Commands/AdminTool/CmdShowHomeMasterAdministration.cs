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
    /// This command shows the home master administration frame for a concrete frame type.
    /// </summary>
    public class CmdShowHomeMasterAdministration : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowHomeMasterAdministration command.
        /// </summary>
        public CmdShowHomeMasterAdministration()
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
            // Null passes the cast and is rejected next, but a wrong type throws.
            CmdParamsShowFrame p = (CmdParamsShowFrame)parameter;

            if (p == null)
                return false;

            // FrameType.None names no frame, so the command is disabled.
            if (p.FrameType == FrameType.None)
                return false;

            return true;
        }

        /// <summary>
        /// Executes the show administrative management (home master) process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsShowFrame.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The frame the parameter names: the home master's administration.
            ActionManager.CustomizationActions.ShowFrame(((CmdParamsShowFrame)parameter).FrameType);
        }
        #endregion
    }
}
