/*
 * Saves an edited address and closes its card by passing Address, AddressType and System to
 * AddressActions.UpdateAddressAndCloseCard through ActionManager. It is enabled when the parameter
 * is present and holds an address.
 */
using Commands.Base;
using Commands.CmdParameters.General;
using Interfaces.Actions;
using System.Windows.Input;

namespace Commands.General
{
  public class CmdUpdateAddressAndCloseCard : CmdBase, ICommand
  {
    #region Constructors

    public CmdUpdateAddressAndCloseCard(IActionManager actionManager)
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Public methods

    public bool OnCanExecute(object parameter)
    {
      // A direct cast: null gives a null param and leads to false, while a parameter of another
      // type throws.
      CmdParamsUpdateAddressAndCloseCard param = (CmdParamsUpdateAddressAndCloseCard)parameter;

      if (param == null)
        return false;

      if (param.Address == null)
        return false;

      return true;
    }


    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      CmdParamsUpdateAddressAndCloseCard param = (CmdParamsUpdateAddressAndCloseCard)parameter;
      ActionManager.AddressActions.UpdateAddressAndCloseCard(param.Address, param.AddressType, param.System);
    }
    #endregion //Public methods
  }
}
