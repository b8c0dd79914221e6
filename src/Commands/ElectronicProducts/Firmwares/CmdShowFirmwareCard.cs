/*
 * Opens the card of one firmware, using the mode and frame type from the parameter. It refuses
 * multiple selection, a missing firmware, and the root, family, sub-family and add rows. Other row
 * types, including the per-kind header types, pass the check.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;
  using System.Windows.Input;

  using Commands.Base;
  using Commands.CmdParameters.ElectronicProducts.Firmwares;
  using Interfaces.Entities.ElectronicProducts;
  using Types.ElectronicProducts.Firmwares;

  public class CmdShowFirmwareCard : CmdBase, ICommand
  {
    #region Constructors

    public CmdShowFirmwareCard()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion Constructors

    #region Methods

    public bool OnCanExecute(Object parameter)
    {
      if (parameter == null)
        return false;

      CmdParamsShowFirmwareCard command = (CmdParamsShowFirmwareCard)parameter;

      // A null SelectedItems or a selection of one item passes, while two or more selected items
      // are refused.
      if (command.SelectedItems != null && command.SelectedItems.Count > 1)
        return false;

      if (command.Firmware == null)
        return false;

      // This is the same excluded set as NodeIsSelected in CmdCloneFirmware. Header types such as
      // UserSmartKeyASIC1Type are not listed, so they pass.
      if (command.ItemType == FirmwareListItemType.Root
        || command.ItemType == FirmwareListItemType.Family
        || command.ItemType == FirmwareListItemType.SubFamily1
        || command.ItemType == FirmwareListItemType.SubFamily2
        || command.ItemType == FirmwareListItemType.SubFamily3
        || command.ItemType == FirmwareListItemType.AddFirmware
        || command.ItemType == FirmwareListItemType.AddNode)
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      CmdParamsShowFirmwareCard command = (CmdParamsShowFirmwareCard)parameter;
      // The check tested command.Firmware, while the value passed on comes from
      // GetItem<IFirmware>().
      ActionManager.FirmwareActions.ShowFirmwareCard(command.GetItem<IFirmware>(), command.Mode, command.ShowFromFrameType);
    }

    #endregion
  }
}
