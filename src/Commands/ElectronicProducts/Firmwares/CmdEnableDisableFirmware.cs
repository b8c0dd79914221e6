/*
 * Enables or disables the selected firmware in the firmware list by handing it to the firmware
 * list actions. Structural rows are excluded by the same item types CmdCloneFirmware rejects.
 * Unlike cloning, the check does not look at whether the firmware is active or whether the list is
 * null.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Windows.Input;

  using Commands.Base;
  using Commands.CmdParameters.ElectronicProducts.Firmwares;
  using Interfaces.UI.ElectronicProducts.Firmwares;
  using Types.ElectronicProducts.Firmwares;

  public class CmdEnableDisableFirmware : CmdBase, ICommand
  {

    public CmdEnableDisableFirmware()
    {
      this._CanExecuteMethod = CanExecuteMethod;
      this._ExecuteMethod = ExecuteMethod;
    }

    public Boolean CanExecuteMethod(Object parameter)
    {
      if (parameter == null)
        return false;

      CmdParamsEnableDisableFirmware command = (CmdParamsEnableDisableFirmware)parameter;

      if (command == null)
        return false;

      if (command.SelectedFirmware == null)
        return false;

      if (this.NodeIsSelected(command.SelectedFirmware))
        return false;

      return true;
    }

    public void ExecuteMethod(Object parameter)
    {
      if (!this.CanExecuteMethod(parameter))
        return;

      var command = (CmdParamsEnableDisableFirmware)parameter;

      // The list action takes a collection, so the single selection is wrapped in a one-element
      // ObservableCollection<Object>.
      var collection = new ObservableCollection<Object>();
      collection.Add(command.SelectedFirmware);


      // command.List is passed on as given, with no null test in CanExecuteMethod.
      ClassFactory.Managers.ActionManager().FirmwareListActions.EnableDisableFirmwareAsync(command.List, collection);
    }

    /// <summary>
    /// The item must implement IFirmwareListItem or the cast throws. Root, family, sub-family 1 to
    /// 3, add-firmware and add-node rows return true, and any other type returns false.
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
