/*
 * Toggles the expanded state of a structural row in the firmware list. Rows of the firmware, mast,
 * remote-uploader, GDC and favorite types are refused. For any other row, the current NodeState is
 * read and a StatusChangedForNodeInFirmwareListMessage asking for the opposite state is sent
 * through the message manager. The node is not changed directly here.
 */
using System;

using Commands.Base;

using Interfaces.ClassFactory;
using Interfaces.Commands;
using Messages.ElectronicProducts.Firmwares;
using Types.ElectronicProducts.Firmwares;
using Types.UI;

namespace Commands.ElectronicProducts.Firmwares
{
  public class CmdFirmwareListChangeNodeState : CmdBase, ICommandBase
  {

    IClassFactory _ClassFactory;


    #region Constructors
    public CmdFirmwareListChangeNodeState(IClassFactory classFactory)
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

      // This is a hard cast to the interface, so a non-null parameter that does not implement
      // ICmdParamsFirmwareListChangeNodeState throws. FirmwareListItem is dereferenced below
      // without a null check.
      var command = (ICmdParamsFirmwareListChangeNodeState)parameter;

      if (command.FirmwareListItemMultiLevel == null)
        return false;

      // Each of these five item types returns false, so only the remaining row types can be
      // toggled.
      if (command.FirmwareListItemMultiLevel.FirmwareListItem.ItemType == FirmwareListItemType.Firmware)
        return false;

      if (command.FirmwareListItemMultiLevel.FirmwareListItem.ItemType == FirmwareListItemType.MastFirmware)
        return false;

      if (command.FirmwareListItemMultiLevel.FirmwareListItem.ItemType == FirmwareListItemType.RemoteUploaderFirmware)
        return false;

      if (command.FirmwareListItemMultiLevel.FirmwareListItem.ItemType == FirmwareListItemType.GDCFirmware)
        return false;

      if (command.FirmwareListItemMultiLevel.FirmwareListItem.ItemType == FirmwareListItemType.Favorite)
        return false;


      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      var command = (ICmdParamsFirmwareListChangeNodeState)parameter;

      // Contracted becomes Expanded and Expanded becomes Contracted. A NodeState matching neither
      // case sends no message.
      switch (command.FirmwareListItemMultiLevel.FirmwareListItem.NodeState)
      {
        case ListNodeState.Contracted:
          MessageManager.Send(new StatusChangedForNodeInFirmwareListMessage(command.FirmwareListItemMultiLevel, ListNodeState.Expanded, true));
          break;

        case ListNodeState.Expanded:
          MessageManager.Send(new StatusChangedForNodeInFirmwareListMessage(command.FirmwareListItemMultiLevel, ListNodeState.Contracted, true));
          break;
      }
    }
    #endregion
  }
}
