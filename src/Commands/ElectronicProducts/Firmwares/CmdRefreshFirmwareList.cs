/*
 * Asks for the firmware list to be refreshed by sending a RefreshFirmwareListMessage through the
 * message manager. The command is always executable and ignores its parameter.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;

  using Commands.Base;
  using MessagesManager.Messages.ElectronicProducts.Firmwares;
  using System.Windows.Input;

  public class CmdRefreshFirmwareList : CmdBase, ICommand
  {

    public CmdRefreshFirmwareList()
    {
      this._CanExecuteMethod = CanExecuteMethod;
      this._ExecuteMethod = ExecuteMethod;
    }

    public Boolean CanExecuteMethod(Object parameter)
    {
      return true;
    }

    public void ExecuteMethod(Object parameter)
    {
      if (!this.CanExecuteMethod(parameter))
        return;

      // A new message is built on each call, and whatever handles it performs the refresh.
      ClassFactory.Managers.MessageManager().Send(new RefreshFirmwareListMessage());
    }
  }
}
