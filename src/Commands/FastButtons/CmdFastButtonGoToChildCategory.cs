/*
 * Always-enabled command that passes the parameter's ContextOption to the fast-buttons service's
 * GoToSubItems. The service is resolved through the IoC service manager on each execute.
 */
using Commands.Base;
using Commands.CmdParameters.ContextOptions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using IoCContainer;

namespace Commands.FastButtons
{
  public class CmdFastButtonGoToChildCategory : CmdBase
  {
    #region Constructors

    public CmdFastButtonGoToChildCategory()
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

      // The parameter is expected to be a CmdParamsGoToChildCategory. Its ContextOption is the
      // option whose sub-items are requested.
      var param = (CmdParamsGoToChildCategory)parameter;
      IoC.Resolve<IServiceManager>().GetService<IFastButtonsService>().GoToSubItems(param.ContextOption);
    }

    #endregion //Private methods
  }
}
