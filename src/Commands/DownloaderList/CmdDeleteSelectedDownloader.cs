/*
 * Starts deleting the selected downloader through DownloaderListActions, resolving the class
 * factory from the IoC container when it executes. Deletion needs an authorized user and a
 * selected downloader that NodeIsSelected does not reject.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.DownloaderList;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using IoCContainer;
using System.Windows.Input;
using Types.Entities.ElectronicProducts;

namespace Commands.DownloaderList
{
  public class CmdDeleteSelectedDownloader : CmdBase, ICommand
  {
    public CmdDeleteSelectedDownloader()
    {
      _CanExecuteMethod = CanExecuteMethod;
      _ExecuteMethod = ExecuteMethod;
    }

    public bool CanExecuteMethod(object parameter)
    {
      if (parameter == null)
        return false;

      // With the as-cast, a parameter of another type becomes null and leads to false rather than
      // an exception.
      var param = parameter as CmdParamsDeleteSelectedDownloader;

      if (param == null)
        return false;

      if (param.SelectedDownloader == null)
        return false;

      if (NodeIsSelected(param.SelectedDownloader))
        return false;

      return param.IsAuthorized;
    }

    public void ExecuteMethod(object parameter)
    {
      if (!CanExecuteMethod(parameter))
        return;

      var param = (CmdParamsDeleteSelectedDownloader)parameter;
      // DeleteSelectedDownloadersAsync is not awaited, so ExecuteMethod returns before the
      // deletion finishes.
      IoC.Resolve<IClassFactory>().Managers.ActionManager().DownloaderListActions.DeleteSelectedDownloadersAsync(param.SelectedDownloader);
    }

    /// <summary>
    /// The item must be an IDownloader or the cast throws. A downloader of type iButton returns
    /// true, which blocks its deletion.
    /// </summary>
    private bool NodeIsSelected(object item)
    {
      var downloader = (IDownloader)item;

      if (downloader.DownloaderType == DownloaderType.iButton)
        return true;

      if (downloader.DownloaderType == DownloaderType.iButton)
        return true;

      return false;
    }
  }
}
