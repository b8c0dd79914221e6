/*
 * Reports a general-menu choice to MainActions.GeneralMenuOptionChanged on an action manager
 * resolved from the IoC container. The chosen option must carry a category or an option type, and
 * it must be enabled.
 */
using Commands.Base;
using Commands.CmdParameters.ContextOptions;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using IoCContainer;
using Types.Views;

namespace Commands.GeneralOptionsMain
{
  public class CmdGeneralOptionSelection : CmdBase
  {
    #region Constructors

    public CmdGeneralOptionSelection()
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

      var param = (CmdParamsGeneralOptionSelection)parameter;

      // An option is rejected here only when both CategoryType and ContextOptionType are None.
      // Either one set is enough; for example, a category with ContextOptionType None passes.
      if (param.ContextOption.CategoryType == CategoryContextOptionsType.None
        && param.ContextOption.ContextOptionType == ContextOptionType.None)
        return false;

      // A disabled option keeps the command disabled even when it has a type.
      return param.ContextOption.IsEnabled;
    }

    private void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsGeneralOptionSelection)parameter;
      IoC.Resolve<IActionManager>().MainActions.GeneralMenuOptionChanged(param.ContextOption);
    }

    #endregion //Private methods
  }
}
