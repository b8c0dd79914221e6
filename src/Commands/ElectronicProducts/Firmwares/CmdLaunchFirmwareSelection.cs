/*
 * Launches firmware selection for the firmware carried by the parameter. For the two
 * remote-uploader firmware types, the firmware must have the ForCLIQConnectKeys feature. If it
 * lacks that feature, an error dialog is shown and the launch is skipped. Every other type goes
 * straight to LaunchFirmwareSelection with the firmware and its type.
 */
using System;
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using IoCContainer;
using Strings;
using Types.ElectronicProducts.Firmwares;

namespace Commands.ElectronicProducts.Firmwares
{
  public class CmdLaunchFirmwareSelection : CmdBase, ICommandBase
  {

    IClassFactory _ClassFactory;

    #region Constructors
    public CmdLaunchFirmwareSelection(IClassFactory classFactory)
    {
      this._ClassFactory = classFactory;
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion

    #region Methods
    public Boolean OnCanExecute(Object parameter)
    {
      if (parameter == null)
        return false;

      // A non-null parameter of another type throws InvalidCastException here.
      var command = (CmdParamsLaunchFirmwareSelection)parameter;

      if (command == null)
        return false;

      if (command.Firmware == null)
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      CmdParamsLaunchFirmwareSelection command = (CmdParamsLaunchFirmwareSelection)parameter;

      // The check tested command.Firmware, while both calls here read the firmware through
      // GetItem<IFirmware>().
      if (this.CheckFirmware(command.FirmwareType, command.GetItem<IFirmware>()))
      {
        ActionManager.FirmwareActions.LaunchFirmwareSelection(command.GetItem<IFirmware>(), command.FirmwareType);
      }
    }

    /// <summary>
    /// Only RemoteUploaderPD and RemoteUploaderDownloader are checked, and every other type returns
    /// true.
    /// </summary>
    private bool CheckFirmware(FirmwareType firmwareType, IFirmware firmware)
    {
      if (firmwareType == FirmwareType.RemoteUploaderPD || firmwareType == FirmwareType.RemoteUploaderDownloader)
      {
        return this.CheckCLIQConnect(firmware);
      }
      return true;
    }

    /// <summary>
    /// Reads firmware.Features without a null check. The result starts as true and turns false only
    /// when ForCLIQConnectKeys is off. In that case the error string is shown in a dialog before
    /// false is returned.
    /// </summary>
    private bool CheckCLIQConnect(IFirmware firmware)
    {
      bool result = true;

      if (!firmware.Features.ForCLIQConnectKeys)
      {
        result = false;
      }

      if (!result)
      {
        MessageDialog.ShowError(StringHelper.StringGroups.StringGroup_PreSelectedFirmwareDownloaderCard.SelectedFirmwareErrorForCLIQConnectNotSupported);
      }

      return result;
    }




    #endregion
  }
}
