/*
 * Toggles a group node of the bootloader list between open and closed. The constructor wires
 * OnCanExecute and OnExecute into the CmdBase delegates. OnExecute re-checks OnCanExecute, reads
 * the node's current NodeState and broadcasts a StatusChangedForNodeInBootloaderListMessage asking
 * for the opposite state. The change itself is left to whoever handles that message.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Messages.ElectronicProducts.Bootloader;
using System.Windows.Input;
using Types.ElectronicProducts.BootloaderList;
using Types.UI;

namespace Commands.BootloaderList
{
  public class CmdBootloaderListChangeNodeState : CmdBase, ICommandBase, ICommand
  {
    #region Attributes

    private IClassFactory _ClassFactory;

    #endregion //Attributes

    #region Constructors

    public CmdBootloaderListChangeNodeState(IClassFactory classFactory)
    {
      _ClassFactory = classFactory;
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Public methods

    /// <summary>
    /// A null parameter or a null multi-level item returns false. Any parameter that does not
    /// implement ICmdParamsBootloaderListChangeNodeState makes the cast throw.
    /// </summary>
    public bool OnCanExecute(object parameter)
    {
      if (parameter == null)
        return false;

      var param = (ICmdParamsBootloaderListChangeNodeState)parameter;

      if (param.BootloaderListItemMultiLevel == null)
        return false;

      // Bootloader and Device entries are leaves and cannot be toggled. Every other item type
      // counts as an expandable node.
      if (param.BootloaderListItemMultiLevel.BootloaderListItem.ItemType == BootloaderListItemType.Bootloader ||
          param.BootloaderListItemMultiLevel.BootloaderListItem.ItemType == BootloaderListItemType.Device)
        return false;

      return true;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (ICmdParamsBootloaderListChangeNodeState)parameter;
      var actionManager = ClassFactory.Managers.ActionManager();

      // Closed requests Open and Open requests Closed. Any other NodeState matches no case, so no
      // message is sent.
      switch (param.BootloaderListItemMultiLevel.BootloaderListItem.NodeState)
      {
        case ListNodeState.Closed:
          MessageManager.Send(new StatusChangedForNodeInBootloaderListMessage(param.BootloaderListItemMultiLevel, ListNodeState.Open, true));
          break;

        case ListNodeState.Open:
          MessageManager.Send(new StatusChangedForNodeInBootloaderListMessage(param.BootloaderListItemMultiLevel, ListNodeState.Closed, true));
          break;
      }
    }

    #endregion //Public methods
  }
}
