/*
 * Loads and shows the PIN/PUK list report for one installation, and only runs when the parameter
 * is an authorized CmdParamsPINPUKListReport. Execution registers the installation id as a report
 * parameter. It then stores the fetched list in the shared application context and opens the fixed
 * report only when that result is not null.
 */
using Commands.Base;
using Commands.CmdParameters.AAKeyList;
using ParametersManager.Parameters.FixedReports;

namespace Commands.AAKeyList
{
    public class CmdShowPINPUKListReport : CmdBase
    {
        public CmdShowPINPUKListReport()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        private bool OnCanExecute(object parameter)
        {
            var cmdParameter = parameter as CmdParamsPINPUKListReport;

            // The as cast turns a null or wrongly typed parameter into null, which yields false.
            return cmdParameter?.IsAuthorized ?? false;
        }

        private async void OnExecute(object parameter)
        {

            if (!OnCanExecute(parameter)) return;

            var cmdParameter = (CmdParamsPINPUKListReport)parameter;

            ParameterManager.AddParameter(new PinPukListInstallationParameter(cmdParameter.CurrentIdInstallation));

            ApplicationContextService.AAKey.PinPukListResult = await ActionManager.AAKeysActions.GetPinPukListByInstallationAsync(cmdParameter.CurrentIdInstallation);

            // A null result stops here, so the report is never opened without data.
            if (ApplicationContextService.AAKey.PinPukListResult == null) return;

            await ClassFactory.Managers.ActionManager().FixedReportsActions.ShowPINPUKListReport();

        }
    }
}
