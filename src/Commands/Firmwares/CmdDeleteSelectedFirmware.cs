/*
 * Starts deleting the selected firmware entry through FirmwareListActions. CanExecuteMethod
 * requires a selected item, an authorized user, and an item type that NodeIsSelected does not
 * flag. ExecuteMethod repeats that check and resolves the action manager from the IoC container.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.UI.ElectronicProducts.Firmwares;
using IoCContainer;
using System.Windows.Input;
using Types.ElectronicProducts.Firmwares;

namespace Commands.Firmwares
{
  public class CmdDeleteSelectedFirmware : CmdBase, ICommand
  {
    public CmdDeleteSelectedFirmware()
    {
      _CanExecuteMethod = CanExecuteMethod;
      _ExecuteMethod = ExecuteMethod;
    }

    public bool CanExecuteMethod(object parameter)
    {
      if (parameter == null)
        return false;

      // A direct cast: a parameter of another type throws here, so the null check below only sees
      // a valid cast.
      var param = (CmdParamsDeleteSelectedFirmware)parameter;

      if (param == null)
        return false;

      if (param.SelectedFirmware == null)
        return false;

      if (NodeIsSelected(param.SelectedFirmware))
        return false;

      return param.IsAuthorized;
    }

    public void ExecuteMethod(object parameter)
    {
      if (!CanExecuteMethod(parameter))
        return;

      var param = (CmdParamsDeleteSelectedFirmware)parameter;
      // DeleteSelectedFirmwaresAsync is not awaited, so ExecuteMethod returns before the deletion
      // finishes.
      IoC.Resolve<IClassFactory>().Managers.ActionManager().FirmwareListActions.DeleteSelectedFirmwaresAsync(param.SelectedFirmware);
    }

    /// <summary>
    /// The seven listed types return true, which makes CanExecuteMethod refuse deletion. Every
    /// other ItemType returns false and leaves the decision to IsAuthorized. For example,
    /// AllFirmwares gives true, so the command is disabled.
    /// </summary>
    private bool NodeIsSelected(IFirmwareListItem item)
    {
      switch (item.ItemType)
      {
        case FirmwareListItemType.AllFirmwares:
          return true;

        case FirmwareListItemType.UsedFirmwares:
          return true;

        case FirmwareListItemType.UnitFirmwares:
          return true;

        case FirmwareListItemType.SimTracFirmwares:
          return true;

        case FirmwareListItemType.BCRFirmwares:
          return true;

        case FirmwareListItemType.ServerFirmwares:
          return true;

        case FirmwareListItemType.HandheldFirmwares:
          return true;

        default:
          return false;
      }
    }
  }
}
