/*
 * Asks for the downloader list to be refreshed by sending a RefreshDownloaderListMessage through
 * the message manager. The command is always executable and ignores its parameter.
 */
namespace Commands.ElectronicProducts.Downloaders
{
  using System;

  using MessagesManager.Messages.ElectronicProducts.Downloaders;
  using Commands.Base;
  using System.Windows.Input;

  public class CmdRefreshDownloaderList : CmdBase, ICommand
  {

    public CmdRefreshDownloaderList()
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

      // A new message is built on each call; the refresh itself is left to whatever handles that
      // message.
      ClassFactory.Managers.MessageManager().Send(new RefreshDownloaderListMessage());
    }
  }
}
