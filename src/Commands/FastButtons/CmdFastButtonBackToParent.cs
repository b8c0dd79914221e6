/*
 * Asks the fast-buttons service to step back from the given context option to its parent. The
 * service is looked up through the IoC container's service manager each time the command executes.
 * OnCanExecute always returns true, so the command is always enabled.
 */
using Commands.Base;
using Commands.CmdParameters.ContextOptions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using IoCContainer;

namespace Commands.FastButtons
{
  public class CmdFastButtonBackToParent : CmdBase
  {
    #region Constructors

    public CmdFastButtonBackToParent()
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

      // The parameter must be a CmdParamsFastButtonBackToParent. Its ContextOption is the option
      // the service steps back from.
      var param = (CmdParamsFastButtonBackToParent)parameter;
      IoC.Resolve<IServiceManager>().GetService<IFastButtonsService>().BackToParentContextOption(param.ContextOption);
    }

    #endregion //Private methods
  }
}
