/*
 * Opens the card for a new bootloader under a selected header of the bootloader list. OnCanExecute
 * needs a CmdParamsCreateBootloader with a selected item whose type IsNode accepts, and
 * IsAuthorized must be true. OnExecute repeats that check and then passes the selected item to
 * BootloadersActions.ShowNewBootloaderCard.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.BootloaderList;
using Interfaces.LoadOnDemanController.UIModel;
using System.Windows.Input;
using Types.ElectronicProducts.BootloaderList;

namespace Commands.BootloaderList
{
  public class CmdCreateBootloader : CmdBase, ICommand
  {
    #region Constructors

    public CmdCreateBootloader()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Public methods

    public bool OnCanExecute(object parameter)
    {
      if (parameter == null)
        return false;

      var param = (CmdParamsCreateBootloader)parameter;

      if (param == null)
        return false;

      if (param.SelectedItem == null)
        return false;

      // SelectedItem is held as an object and must be an IBootloaderListItemMultiLevel. The type
      // of its inner BootloaderListItem decides whether the command is eligible.
      var item = (IBootloaderListItemMultiLevel)param.SelectedItem;

      if (!IsNode(item.BootloaderListItem.ItemType))
        return false;

      // Even when a header node is selected, an unauthorized user gets false here, which disables
      // the command.
      return param.IsAuthorized;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsCreateBootloader)parameter;
      ActionManager.BootloadersActions.ShowNewBootloaderCard((IBootloaderListItemMultiLevel)param.SelectedItem);
    }
    #endregion //Public methods

    #region Private methods

    /// <summary>
    /// Only the four listed types return true. Individual bootloader entries and any other type
    /// fall to default and return false.
    /// </summary>
    private bool IsNode(BootloaderListItemType itemType)
    {
      switch (itemType)
      {
        case BootloaderListItemType.AllBootloaders:
        case BootloaderListItemType.Bootloaders:
        // The wall and mobile headers of the bootloader list.
        case BootloaderListItemType.WallBootloaders:
        case BootloaderListItemType.MobileBootloaders:
          return true;

        default:
          return false;
      }
    }
    #endregion //Private methods
  }
}
