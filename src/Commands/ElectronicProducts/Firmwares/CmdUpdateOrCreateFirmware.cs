/*
 * Saves a firmware card. In Saved mode it updates the existing firmware and closes the card. In
 * New mode it creates the firmware with the parameter's binary data. Both modes require a firmware
 * with a non-empty Filename and Name, and any other mode is refused.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;
  using System.Windows.Input;
  using Commands.Base;
  using Commands.CmdParameters.ElectronicProducts.Firmwares;
  using Types.General;

  public class CmdUpdateOrCreateFirmware : CmdBase, ICommand
  {
    #region Constructors

    public CmdUpdateOrCreateFirmware()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion

    #region Methods

    public Boolean OnCanExecute(Object parameter)
    {
      var command = (CmdParamsUpdateOrCreateFirmware)parameter;

      if (command == null)
        return false;

      if (command.Firmware == null)
        return false;

      if (String.IsNullOrEmpty(command.Firmware.Filename) || String.IsNullOrEmpty(command.Firmware.Name))
        return false;

      // Only Saved and New pass, so the switch below has a case for every mode that can reach it.
      if (command.Mode != UIBehaviour.Saved && command.Mode != UIBehaviour.New)
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      var command = (CmdParamsUpdateOrCreateFirmware)parameter;

      switch (command.Mode)
      {
        case UIBehaviour.Saved:
          ActionManager.FirmwareActions.UpdateFirmwareAndCloseCard(command.Firmware);
          break;

        case UIBehaviour.New:
          // Only the create path uses BinaryData, and it is passed without any check.
          ActionManager.FirmwareActions.CreateFirmwareAsync(command.Firmware, command.BinaryData);
          break;
      }
    }

    #endregion
  }
}
