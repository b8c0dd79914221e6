using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.Downlaoders;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Downloaders;
using System.Windows.Input;

namespace Commands.DownloaderList
{
  /// <summary>
  /// Opens the new downloader card filled from the active downloader selected in the list.
  /// </summary>
  public class CmdCloneDownloader : CmdBase, ICommand
  {
    public CmdCloneDownloader()
    {
      _CanExecuteMethod = CanExecuteMethod;
      _ExecuteMethod = ExecuteMethod;
    }

    public bool CanExecuteMethod(object parameter)
    {
      var param = parameter as CmdParamsCloneDownloader;
      if (param?.List == null)
        return false;

      // Only a downloader row carries a downloader; nodes have none to clone.
      var downloader = (param.SelectedDownloader as IDownloaderListItem)?.Item as IDownloader;
      return downloader != null && downloader.Active;
    }

    public void ExecuteMethod(object parameter)
    {
      if (!CanExecuteMethod(parameter))
        return;

      var param = (CmdParamsCloneDownloader)parameter;
      ActionManager.DownloadersActions.CloneSelectedDownloader(param.List, (IDownloaderListItem)param.SelectedDownloader);
    }
  }
}
