using System.Threading.Tasks;
using Commands.Base;
using Commands.CmdParameters.AdminTool;

namespace Commands.AdminTool
{
    /// <summary>
    /// Saves the e-mail server configuration edited in its card; the card closes once it is saved.
    /// </summary>
    public class CmdSaveEmailServerConfiguration : CmdBase
    {
        public CmdSaveEmailServerConfiguration()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteTaskMethod = OnExecuteAsync;
        }

        private bool OnCanExecute(object parameter)
        {
            return parameter is CmdParamsSaveEmailServerConfiguration;
        }

        /// <param name="parameter">Expected parameter type is CmdParamsSaveEmailServerConfiguration.</param>
        private async Task OnExecuteAsync(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var p = (CmdParamsSaveEmailServerConfiguration)parameter;
            await ActionManager.CustomizationActions.UpdateEmailServerInformationAsync(p.EmailServerUsername, p.EmailServerPassword, p.EmailServer, p.EmailServerPort, p.RecordVersion);
        }
    }
}
