/*
 * Reads one field of an electronic key for the key list. The parameter's ID names the key by
 * system, parent, group and item, and IDField picks the field. The result goes out as
 * ElecKeyGetFieldMessage.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.GetFieldResults;
using IoCContainer;
using Messages.KeyList;
using System;
using System.Windows.Input;
namespace Commands.KeyList
{
	public class CmdGetElecKeyField : CmdBase, ICommand
	{
		public CmdGetElecKeyField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsGetEntityField cmdParamsGetEntityField = (CmdParamsGetEntityField)parameter;
			// A null parameter, an empty ID or an IDField of zero or less disables the command.
			return !(cmdParamsGetEntityField == null) && !(cmdParamsGetEntityField.ID == string.Empty) && cmdParamsGetEntityField.IDField > 0;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			ICmdParamsGetEntityField cmdParamsGetEntityField = (CmdParamsGetEntityField)parameter;
			IActionManager actionManager = IoC.Resolve<IActionManager>();
			// The ID holds four numbers separated by ";": "1;8;3;12" gives sysId 1, parentId 8,
			// grpId 3 and itemID 12.
			string[] ids = cmdParamsGetEntityField.ID.Split(';');
			// int.Parse throws on a part that is not a number, and an ID with fewer than four
			// parts throws on indexing.
			int sysId = int.Parse(ids[0]);
			int parentId = int.Parse(ids[1]);
			int grpId = int.Parse(ids[2]);
			int itemID = int.Parse(ids[3]);
			IGetElecKeyFieldResult getElecKeyFieldResult = actionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.GetElecKeyField(sysId, parentId, grpId, itemID, cmdParamsGetEntityField.IDField);
			MessageManager.Process<ElecKeyGetFieldMessage>(new ElecKeyGetFieldMessage(getElecKeyFieldResult));
			this.ElapseTime();
		}
		/// <summary>
		/// Runs an empty loop of 100,000,000 iterations after the message is sent and changes no
		/// state.
		/// </summary>
		private void ElapseTime()
		{
			for (long i = 0L; i <= 99999999L; i += 1L)
			{
			}
		}
	}
}
