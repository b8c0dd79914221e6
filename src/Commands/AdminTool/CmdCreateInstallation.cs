using Commands.Base;
using Commands.CmdParameters.AdminTool;

namespace Commands.AdminTool
{
    /// <summary>
    /// Creates the installation of the new installation card, with its first user, its reseller
    /// and its rights.
    /// </summary>
    public class CmdCreateInstallation : CmdBase
    {
        #region Constructors

        public CmdCreateInstallation()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            return parameter is CmdParamsCreateInstallation cmdParams && cmdParams.Installation != null && cmdParams.User != null && cmdParams.Reseller != null;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsCreateInstallation cmdParams = (CmdParamsCreateInstallation)parameter;

            ActionManager.InstallationActions.CreateInstallation(cmdParams.Reseller, cmdParams.User, cmdParams.Installation, cmdParams.InstallationRights);
        }

        #endregion Methods
    }
}
