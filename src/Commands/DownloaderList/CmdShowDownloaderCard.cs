/*
 * Opens the card of a single selected downloader. OnCanExecute rejects multiple selection, a
 * missing Downloader and the three grouping item types. OnExecute passes the item from
 * GetItem<IDownloader>() to DownloadersActions.ShowDownloaderCard, together with Mode and
 * ShowFromFrameType.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.DownloaderList;
using Interfaces.Entities.ElectronicProducts;
using System.Windows.Input;
using Types.ElectronicProducts.DownloaderList;

namespace Commands.DownloaderList
{
  public class CmdShowDownloaderCard : CmdBase, ICommand
  {
    #region Constructors

    public CmdShowDownloaderCard()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Public methods

    public bool OnCanExecute(object parameter)
    {
      if (parameter == null)
        return false;

      var param = (CmdParamsShowDownloaderCard)parameter;

      // A null SelectedItems list counts as no multiple selection. A Count of 2 or more returns
      // false.
      if (param.SelectedItems != null && param.SelectedItems.Count > 1)
        return false;

      if (param.Downloader == null)
        return false;

      // These three item types are groupings rather than downloaders, so no card opens for them.
      if (param.ItemType == DownloaderListItemType.AllDownloaders ||
          param.ItemType == DownloaderListItemType.Devices ||
          param.ItemType == DownloaderListItemType.Downloaders)
        return false;

      return true;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsShowDownloaderCard)parameter;

      ActionManager.DownloadersActions.ShowDownloaderCard(param.GetItem<IDownloader>(), param.Mode, param.ShowFromFrameType);
    }

    #endregion //Public methods
  }
}
