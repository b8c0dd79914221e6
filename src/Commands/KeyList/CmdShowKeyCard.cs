/*
 * Opens the card of a single key-list item in read-write mode, for the system context the
 * parameter carries. The card is either a key group card or an electronic key card.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.KeyList;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using IoCContainer;
using System;
using System.Windows.Input;
using Types.General;
using Types.KeyList;
namespace Commands.KeyList
{
	public class CmdShowKeyCard : CmdBase, ICommand
	{
		public CmdShowKeyCard()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			if (parameter == null)
			{
				return false;
			}
			CmdParamsShowKeyCard cmdParamsShowKeyCard = (CmdParamsShowKeyCard)parameter;
			// Needs a system context, an item and at most one selected item, where a null
			// selection counts as none. For example, two selected items disable the command, as
			// does any item type other than KeyGroup or Keys.
			return cmdParamsShowKeyCard.SystemContext != null && (cmdParamsShowKeyCard.SelectedItems == null || cmdParamsShowKeyCard.SelectedItems.Count <= 1) && cmdParamsShowKeyCard.Item != null && ((cmdParamsShowKeyCard.ItemType == KeyListItemType.KeyGroup) ? true : (cmdParamsShowKeyCard.ItemType == KeyListItemType.Keys));
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			CmdParamsShowKeyCard cmdParamsShowKeyCard = (CmdParamsShowKeyCard)parameter;
			IActionManager actionManager = IoC.Resolve<IClassFactory>().Managers.ActionManager();
			// The check leaves only KeyGroup and Keys, so the default branch is not reached after
			// it.
			switch (cmdParamsShowKeyCard.ItemType)
			{
			case KeyListItemType.KeyGroup:
			{
				actionManager.SystemActions(cmdParamsShowKeyCard.SystemContext).KeyGroupsActions.ShowKeyGroupCard(cmdParamsShowKeyCard.GetItem<IKeyGroup>(), UIBehaviour.ReadWrite);
				return;
			}
			case KeyListItemType.Keys:
			{
				actionManager.SystemActions(cmdParamsShowKeyCard.SystemContext).ElectronicKeysActions.ShowElectronicKeyCard(cmdParamsShowKeyCard.GetItem<IElectronicKey>(), UIBehaviour.ReadWrite);
				return;
			}
			default:
				return;
			}
		}
	}
}
