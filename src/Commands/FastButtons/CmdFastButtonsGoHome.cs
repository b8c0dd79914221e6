/*
 * Always-enabled command that calls GoToHome on the fast-buttons service with the parameter's
 * ContextOption.
 */
using Commands.Base;
using Commands.CmdParameters.ContextOptions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using IoCContainer;

namespace Commands.FastButtons
{
  public class CmdFastButtonsGoHome : CmdBase
  {
    #region Constructors

    public CmdFastButtonsGoHome()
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

      // The cast requires a CmdParamsFastButtonsGoHome. The service is fetched from the IoC
      // container on every call.
      var param = (CmdParamsFastButtonsGoHome)parameter;
      IoC.Resolve<IServiceManager>().GetService<IFastButtonsService>().GoToHome(param.ContextOption);
    }

    #endregion //Private methods
  }
}
