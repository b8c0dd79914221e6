/*
 * Opens the new-downloader card for an authorized user, with no selection needed.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.DownloaderList;
using System.Windows.Input;

namespace Commands.DownloaderList
{
  public class CmdCreateDownloader : CmdBase, ICommand
  {
    #region Private methods

    public CmdCreateDownloader()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    public bool OnCanExecute(object parameter)
    {
      // The as-cast and the null-conditional turn a null or wrongly typed parameter into false
      // instead of throwing.
      var param = parameter as CmdParamsCreateDownloader;
      return param?.IsAuthorized ?? false;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      ActionManager.DownloadersActions.ShowNewDownloaderCard();
    }

    #endregion //Private methods
  }
}
