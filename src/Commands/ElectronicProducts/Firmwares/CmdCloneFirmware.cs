/*
 * Clones the selected firmware in the firmware list. The check requires a selected list item and a
 * list, an item whose wrapped firmware is active, and a row that is not one of the structural row
 * types. Execution resolves the class factory from the IoC container and asks the firmware list
 * actions to clone that item within the list.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;
  using System.Collections.Generic;

  using Commands.Base;
  using Commands.CmdParameters.ElectronicProducts.Firmwares;
  using Interfaces.ClassFactory;
  using Interfaces.Entities.ElectronicProducts;
  using Interfaces.UI.ElectronicProducts.Firmwares;
  using IoCContainer;
  using System.Windows.Input;
  using Types.ElectronicProducts.Firmwares;

  public class CmdCloneFirmware : CmdBase, ICommand
  {

    public CmdCloneFirmware()
    {
      this._CanExecuteMethod = CanExecuteMethod;
      this._ExecuteMethod = ExecuteMethod;
    }

    public Boolean CanExecuteMethod(Object parameter)
    {
      if (parameter == null)
        return false;

      CmdParamsCloneFirmware command = (CmdParamsCloneFirmware)parameter;

      if (command == null)
        return false;

      if (command.SelectedFirmware == null)
        return false;

      if (command.List == null)
        return false;

      // SelectedFirmware must implement IFirmwareListItem, and its Item must implement IFirmware,
      // otherwise the casts here and below throw InvalidCastException.
      if (((IFirmwareListItem)command.SelectedFirmware).Item == null)
        return false;

      // Inactive firmware is never cloned.
      if (!((IFirmware)((IFirmwareListItem)command.SelectedFirmware).Item).Active)
        return false;

      if (this.NodeIsSelected(command.SelectedFirmware))
        return false;

      return true;
    }

    public void ExecuteMethod(Object parameter)
    {
      if (!this.CanExecuteMethod(parameter))
        return;

      CmdParamsCloneFirmware command = (CmdParamsCloneFirmware)parameter;
      IClassFactory factory = IoC.Resolve<IClassFactory>();

      factory.Managers.ActionManager().FirmwareListActions.CloneSelectedFirmware(command.List, (IFirmwareListItem)command.SelectedFirmware);
    }

    /// <summary>
    /// Returns true for the root, family, three sub-family, add-firmware and add-node rows, which
    /// are tree structure or entry rows rather than firmware. Any other item type returns false and
    /// so can be cloned.
    /// </summary>
    private Boolean NodeIsSelected(Object item)
    {
      switch (((IFirmwareListItem)item).ItemType)
      {
        case FirmwareListItemType.Root:
          return true;
        
        case FirmwareListItemType.Family:
          return true;
        
        case FirmwareListItemType.SubFamily1:
          return true;
        
        case FirmwareListItemType.SubFamily2:
          return true;
        
        case FirmwareListItemType.SubFamily3:
          return true;

        case FirmwareListItemType.AddFirmware:
          return true;

        case FirmwareListItemType.AddNode:
          return true;

        default:
          return false;
      }
    }
  }
}
