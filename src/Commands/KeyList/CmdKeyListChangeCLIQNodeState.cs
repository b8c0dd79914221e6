/*
 * Toggles a CLIQ node in the key list between Expanded and Loaded. It does so by sending
 * StatusChangedForNodeInKeyListMessage with the other state for the item wrapped in the parameter.
 * Key groups with no electronic keys are left as they are, and nodes in any other state get no
 * message. The current state is read from the item, and the state change is requested by message
 * rather than set here.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Messages.KeyList;
using System;
using System.Windows.Input;
using Types.KeyList;
using Types.UI;
namespace Commands.KeyList
{
	public class CmdKeyListChangeCLIQNodeState : CmdBase, ICommand, ICommandBase
	{
		private IClassFactory _ClassFactory;
		public CmdKeyListChangeCLIQNodeState(IClassFactory classFactory)
		{
			this._ClassFactory = classFactory;
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			return true;
		}
		public void OnExecute(object parameter)
		{
			// Null is turned away here, since OnCanExecute always returns true.
			if (parameter == null)
			{
				return;
			}
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			ICmdParamsKeyListChangeCLIQNodeState cmdParamsKeyListChangeCLIQNodeState = (ICmdParamsKeyListChangeCLIQNodeState)parameter;
			// The cast throws if KeyListItemMultiLevel is not an IKeyListItemMultiLevel.
			Interfaces.UI.KeyList.IKeyListItem keyListItem = ((Interfaces.LoadOnDemanController.UIModel.IKeyListItemMultiLevel)cmdParamsKeyListChangeCLIQNodeState.KeyListItemMultiLevel).KeyListItem;
			if (keyListItem.ItemType == KeyListItemType.KeyGroup && !(keyListItem.Item as Interfaces.Entities.Systems.IKeyGroup).HasElectronicKeys)
			{
				return;
			}
			switch (keyListItem.CLIQNodeState)
			{
			// Expanded asks for Loaded and Loaded asks for Expanded, so repeated runs flip the
			// node between the two.
			case ListNodeState.Expanded:
				if (cmdParamsKeyListChangeCLIQNodeState.KeyListItemMultiLevel is Interfaces.LoadOnDemanController.UIModel.IKeyListItemMultiLevel)
				{
					MessageManager.Send<StatusChangedForNodeInKeyListMessage>(new StatusChangedForNodeInKeyListMessage((Interfaces.LoadOnDemanController.UIModel.IKeyListItemMultiLevel)cmdParamsKeyListChangeCLIQNodeState.KeyListItemMultiLevel, ListNodeState.Loaded, true));
				}
				break;
			case ListNodeState.Loaded:
				if (cmdParamsKeyListChangeCLIQNodeState.KeyListItemMultiLevel is Interfaces.LoadOnDemanController.UIModel.IKeyListItemMultiLevel)
				{
					MessageManager.Send<StatusChangedForNodeInKeyListMessage>(new StatusChangedForNodeInKeyListMessage((Interfaces.LoadOnDemanController.UIModel.IKeyListItemMultiLevel)cmdParamsKeyListChangeCLIQNodeState.KeyListItemMultiLevel, ListNodeState.Expanded, true));
				}
				break;
			}
		}
	}
}
