/*
 * Accepts a system ID card number that was swiped or typed in, then closes that dialog. It is
 * enabled only when the injected validator accepts IDCardNo and CardVersion is positive. Execution
 * processes a SystemIdCardEnteredMessage with the number and version, then sends CloseViewMessage
 * for the MagneticCardSwipeOrTypeIn view.
 */
using Commands.Base;
using Commands.CmdParameters.MagneticCard;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.MagneticCard;
using Types.Views;
using Validators.SystemIdCards;

namespace Commands.MagneticCard
{
  public class CmdCloseMagneticCardSwipeOrTypeIn : CmdBase
  {
    private readonly ISystemIdCardValidator _validator;

    public CmdCloseMagneticCardSwipeOrTypeIn(ISystemIdCardValidator validator)
    {
      _validator = validator;
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    private bool OnCanExecute(object parameter)
    {
      var param = (CmdParamsCloseMagneticCardSwipeOrTypeIn)parameter;
      // A CardVersion of 0 or below disables the command even when the number is valid.
      return _validator.IsValid(param.IDCardNo) && param.CardVersion > 0;
    }

    private void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
      {
        return;
      }

      var param = (CmdParamsCloseMagneticCardSwipeOrTypeIn)parameter;
      // The card-entered message is dispatched before the close message is sent for the view.
      ClassFactory.Managers.MessageManager().Process(new SystemIdCardEnteredMessage(param.IDCardNo, param.CardVersion));
      ClassFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.MagneticCardSwipeOrTypeIn));
    }
  }
}
