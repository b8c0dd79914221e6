/*
 * Always-enabled command whose execute step resolves the class factory from the IoC container and
 * obtains its action manager. It calls no member on the action manager it gets.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using IoCContainer;

namespace Commands.Functionality
{
  public class CmdLoadFunctionality : CmdBase
  {
    #region Constructors

    public CmdLoadFunctionality()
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

      IoC.Resolve<IClassFactory>().Managers.ActionManager();
    }

    #endregion //Private methods
  }
}
