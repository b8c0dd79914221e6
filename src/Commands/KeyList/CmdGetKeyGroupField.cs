/*
 * Reads one field of a key group for the key list. The ID names the group by system, parent and
 * item, and IDField picks the field. The result goes out as KeyGroupGetFieldMessage.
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
	public class CmdGetKeyGroupField : CmdBase, ICommand
	{
		public CmdGetKeyGroupField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsGetEntityField cmdParamsGetEntityField = (CmdParamsGetEntityField)parameter;
			// Disabled for a null parameter, an empty ID or an IDField below 1.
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
			// The ID holds three numbers separated by ";": "1;8;3" gives sysId 1, parentId 8 and
			// itemID 3.
			string[] ids = cmdParamsGetEntityField.ID.Split(';');
			// An ID with fewer than three parts, or a part that is not an integer, throws here.
			int sysId = int.Parse(ids[0]);
			int parentId = int.Parse(ids[1]);
			int itemID = int.Parse(ids[2]);
			IGetKeyGroupFieldResult getKeyGroupFieldResult = actionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyGroupsActions.GetKeyGroupField(sysId, parentId, itemID, cmdParamsGetEntityField.IDField);
			MessageManager.Process<KeyGroupGetFieldMessage>(new KeyGroupGetFieldMessage(getKeyGroupFieldResult));
			this.ElapseTime();
		}
		/// <summary>
		/// Empty loop of 100,000,000 iterations, run after the message is sent; it changes no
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
