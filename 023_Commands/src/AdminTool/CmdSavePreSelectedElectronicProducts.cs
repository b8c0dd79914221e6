using Commands.Base;
using Commands.CmdParameters.AdminTool;
using IoCContainer;
using Types.General;

namespace Commands.AdminTool
{
    /// <summary>
    /// Pre-selected electronic products saving command.
    /// </summary>
    public class CmdSavePreSelectedElectronicProducts : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdSavePreSelectedElectronicProducts command.
        /// </summary>
        public CmdSavePreSelectedElectronicProducts()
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
        private bool OnCanExecute(object parameter)
        {
            // A null parameter disables the command rather than throwing.
            if (parameter == null)
                return false;

            // The cast throws for any type other than CmdParamsSavePreSelectedElectronicProducts.
            CmdParamsSavePreSelectedElectronicProducts cmdParameters = (CmdParamsSavePreSelectedElectronicProducts)parameter;
            // Saving is blocked in the read-only Preview and Get modes.
            if (cmdParameters.Mode == UIBehaviour.Preview || cmdParameters.Mode == UIBehaviour.Get)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the pre-selected electronic products saving process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsSavePreSelectedElectronicProducts.</param>
        private void OnExecute(object parameter)
        {
            // The guard is repeated so a direct Execute call cannot bypass the mode check.
            if (!OnCanExecute(parameter))
                return;

            CmdParamsSavePreSelectedElectronicProducts cmdParameters = (CmdParamsSavePreSelectedElectronicProducts)parameter;
        }
        #endregion
    }
}
