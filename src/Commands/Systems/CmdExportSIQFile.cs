/*
 * Exports a system as an SIQ file by handing the System from a CmdParamsExportSIQFile to the
 * systems actions.
 */
using Commands.CmdParameters.Systems;
using System;

namespace Commands.Systems
{
    public class CmdExportSIQFile : Base.CmdBase
    {
        #region Constructors
        public CmdExportSIQFile()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // Only null is refused here; a non-null parameter is cast in OnExecute without further
            // checks.
            if (parameter == null)
                return false;
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var cmdParamsExportSIQFile = (CmdParamsExportSIQFile)parameter;

            ActionManager.SystemsActions.ExportSIQFile(cmdParamsExportSIQFile.System);
        }
        #endregion
    }
}
