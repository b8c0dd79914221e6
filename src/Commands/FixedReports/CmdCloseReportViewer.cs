/*
 * Always-enabled command that ignores its parameter. It closes the fixed report viewer by calling
 * FixedReportsActions.CloseReportViewer on an action manager resolved from the IoC container.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using IoCContainer;

namespace Commands.FixedReports
{
  public class CmdCloseReportViewer : CmdBase
  {
    #region Constructors

    public CmdCloseReportViewer()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Private methods

    private bool OnCanExecute(object parameter)
    {
      return true;
    }

    private void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      IoC.Resolve<IClassFactory>().Managers.ActionManager().FixedReportsActions.CloseReportViewer();
    }

    #endregion //Private methods
  }
}
