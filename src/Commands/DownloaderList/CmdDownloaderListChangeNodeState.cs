/*
 * Expands or collapses a group node of the downloader list. OnExecute re-validates through
 * OnCanExecute. It then calls DownloaderListActions.OpenNode or CloseNode, based on the item's
 * current NodeState, with the list and item from the parameter. The action manager performs the
 * change directly rather than through a message.
 */
using Commands.Base;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using System.Windows.Input;
using Types.ElectronicProducts;
using Types.ElectronicProducts.DownloaderList;
using Types.UI;

namespace Commands.DownloaderList
{
  public class CmdDownloaderListChangeNodeState : CmdBase, ICommandBase, ICommand
  {
    #region Attributes

    private IClassFactory _ClassFactory;

    #endregion //Attributes

    #region Constructors

    public CmdDownloaderListChangeNodeState(IClassFactory classFactory)
    {
      _ClassFactory = classFactory;
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Public methods

    public bool OnCanExecute(object parameter)
    {
      if (parameter == null)
        return false;

      // The parameter must implement the interface, and DownloaderListItem is read without a null
      // check, so it must be set.
      var param = (ICmdParamsDownloaderListChangeNodeState)parameter;

      // Downloader and Device entries are leaves. Every other item type is treated as a node that
      // can be toggled.
      if (param.DownloaderListItem.ItemType == DownloaderListItemType.Downloader ||
          param.DownloaderListItem.ItemType == DownloaderListItemType.Device)
        return false;

      return true;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (ICmdParamsDownloaderListChangeNodeState)parameter;
      IActionManager actionManager = ClassFactory.Managers.ActionManager();

      // Closed opens and Open closes, while other states do nothing. For example, a Devices node
      // in state Closed leads to OpenNode(param.List, item).
      switch (param.DownloaderListItem.NodeState)
      {
        case ListNodeState.Closed:
          actionManager.DownloaderListActions.OpenNode(param.List, param.DownloaderListItem);
          break;

        case ListNodeState.Open:
          actionManager.DownloaderListActions.CloseNode(param.List, param.DownloaderListItem);
          break;
      }
    }

    #endregion //Public methods
  }
}
