/*
 * Shows or prints the reseller activation code report for an installation. It is enabled only when
 * the parameter holds an installation whose Ref_IDReseller is non-zero. Execution forwards the
 * installation and PrintDirectly to FixedReportsActions.ShowResellerActivationCodeReport.
 */
using Commands.Base;

namespace Commands.FixedReports
{
  public class CmdPrintResellerActivationCodeReport : CmdBase
  {
    #region Constructors

    public CmdPrintResellerActivationCodeReport()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Private methods

    private bool OnCanExecute(object parameter)
    {
      if (parameter == null)
        return false;

      var param = (CmdParamsPrintResellerActivationCodeReport)parameter;

      if (param.Installation == null)
        return false;

      // A reseller reference of 0 disables the command even when an installation is present.
      if (param.Installation.Ref_IDReseller == 0)
        return false;

      return true;
    }

    private void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsPrintResellerActivationCodeReport)parameter;
      ActionManager.FixedReportsActions.ShowResellerActivationCodeReport(param.Installation, param.PrintDirectly);
    }

    #endregion //Private methods
  }
}
