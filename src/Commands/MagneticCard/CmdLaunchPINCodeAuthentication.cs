/*
 * Completes the PIN code dialog. Once the secured password has a length of at least 6, execution
 * stores it in a PINCodeParameter in the parameter manager and closes the PINCodeAuthentication
 * view.
 */
using Commands.CmdParameters.MagneticCardPort;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.MagneticCard;
using Types.Views;

namespace Commands.MagneticCard
{
  public class CmdLaunchPINCodeAuthentication : Base.CmdBase
  {
    #region Constructors

    public CmdLaunchPINCodeAuthentication()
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

      var param = (CmdParamsLaunchPINCodeAuthentication) parameter;

      // For example, a GetLength() of 5 gives false and 6 gives true.
      if (param.SecuredPassword.GetLength() < 6)
        return false;

      return true;
    }

    private void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsLaunchPINCodeAuthentication) parameter;

      // The parameter is added before the close message is sent, so it is already registered when
      // the view closes.
      ParameterManager.AddParameter(new PINCodeParameter(param.SecuredPassword));

      MessageManager.Send(new CloseViewMessage(ViewType.PINCodeAuthentication));
    }

    #endregion //Private methods
  }
}
