/*
 * Opens the new-firmware card from the firmware tree. Creation is allowed only when IsNode accepts
 * the selected row's type and the parameter reports IsAuthorized. The selected row itself is
 * passed to ShowNewFirmwareCard.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;
  using System.Windows.Input;
  using Commands.Base;
  using Commands.CmdParameters.ElectronicProducts.Firmwares;
  using Interfaces.LoadOnDemanController.UIModel;
  using Types.ElectronicProducts.Firmwares;
  using Interfaces.Entities.ElectronicProducts;

  public class CmdCreateFirmware : CmdBase, ICommand
  {
    #region Constructors

    public CmdCreateFirmware()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion

    #region Methods

    public bool OnCanExecute(Object parameter)
    {
      if (parameter == null)
        return false;

      CmdParamsCreateFirmware command = (CmdParamsCreateFirmware)parameter;

      if (command == null)
        return false;
      if (command.SelectedItem == null)
        return false;
      // SelectedItem must implement IFirmwareListItemMultiLevel or the cast throws. Its
      // FirmwareListItem is read without a null check.
      IFirmwareListItemMultiLevel selectedItem = (IFirmwareListItemMultiLevel)command.SelectedItem;

      if (!this.IsNode(selectedItem.FirmwareListItem.ItemType))
        return false;

      // Every structural check must pass before IsAuthorized decides the result.
      return command.IsAuthorized;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      CmdParamsCreateFirmware command = (CmdParamsCreateFirmware)parameter;

      ActionManager.FirmwareActions.ShowNewFirmwareCard((IFirmwareListItemMultiLevel)command.SelectedItem);
    }

    /// <summary>
    /// Accepts the sub-family rows, the two add rows and the per-kind header rows. Root, Family and
    /// plain firmware rows fall to default and return false, which differs from CmdCloneFirmware,
    /// where Root and Family are grouped with the sub-families.
    /// </summary>
    private Boolean IsNode(FirmwareListItemType itemType)
    {
      switch (itemType)
      {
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
        // The headers of the firmware list, one for each kind of firmware.
        case FirmwareListItemType.UserSmartKeyASIC1Type:
        case FirmwareListItemType.CaptureSmartKeyASIC2Type:
        case FirmwareListItemType.CaptureSmartKeyASIC2CylinderType:
        case FirmwareListItemType.WallReaderPDType:
        case FirmwareListItemType.MobileReaderPDType:
          return true;

        default:
          return false;
      }
    }

    #endregion
  }
}
