/*
 * Saves a downloader from its card. Edit updates it and closes the card, while Create starts
 * CreateDownloaderAsync with the bytes in BinaryData. Both modes need a downloader with a
 * non-empty Filename and Name. Any other Mode disables the command.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.DownloaderList;
using System.Windows.Input;
using Types.General;

namespace Commands.DownloaderList
{
  public class CmdUpdateOrCreateDownloader : CmdBase, ICommand
  {
    #region Private methods

    public CmdUpdateOrCreateDownloader()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    public bool OnCanExecute(object parameter)
    {
      var param = (CmdParamsUpdateOrCreateDownloader)parameter;

      if (param == null)
        return false;

      if (param.Mode != UIBehaviour.Edit &&
          param.Mode != UIBehaviour.Create)
        return false;

      if (param.Downloader == null)
        return false;

      // Only null and "" are rejected, so a Name made only of whitespace passes here, unlike in
      // the bootloader command.
      if (string.IsNullOrEmpty(param.Downloader.Filename) || string.IsNullOrEmpty(param.Downloader.Name))
        return false;

      return true;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsUpdateOrCreateDownloader)parameter;

      switch (param.Mode)
      {
        case UIBehaviour.Edit:
          ActionManager.DownloadersActions.UpdateDownloaderAndCloseCard(param.Downloader);
          break;

        case UIBehaviour.Create:
          // The create call is started without being awaited, so OnExecute returns before it
          // completes.
          ActionManager.DownloadersActions.CreateDownloaderAsync(param.Downloader, param.BinaryData);
          break;
      }
    }

    #endregion //Private methods
  }
}
