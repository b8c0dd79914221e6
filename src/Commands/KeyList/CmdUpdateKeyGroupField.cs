/*
 * Writes a changed key group field through the active system's key group actions. This happens
 * only after the id before the first ";" in the parameter's ID matches the edited group. Field id
 * 3 goes to ChangeKeyGroupTypeAsync with both values cast to KeyGroupType; every other field goes
 * to UpdateKeyGroupFieldAsync.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Commands;
using Interfaces.Entities.Systems;
using System;
using System.Windows.Input;
using Types.Entities.Systems;
namespace Commands.KeyList
{
	public class CmdUpdateKeyGroupField : CmdBase, ICommand
	{
		public CmdUpdateKeyGroupField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			// Equal old and new values, an empty ID or an IDField below 1 disable the command.
			return !(cmdParamsUpdateEntityField == null) && !(cmdParamsUpdateEntityField.ID == string.Empty) && cmdParamsUpdateEntityField.IDField > 0 && cmdParamsUpdateEntityField.NewValue != cmdParamsUpdateEntityField.OldValue;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			ICmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			int separatorIndex = cmdParamsUpdateEntityField.ID.IndexOf(";");
			// "7;2" yields entityId 7; with no ";" IndexOf gives -1 and Substring throws.
			int entityId = int.Parse(cmdParamsUpdateEntityField.ID.Substring(0, separatorIndex));
			if (((Interfaces.Entities.Base.IEntitySimpleIdentifiable)cmdParamsUpdateEntityField.Entity).ID != entityId)
			{
				return;
			}
			if (cmdParamsUpdateEntityField.IDField == 3)
			{
				// Returning after this call keeps the type change from also going through the
				// generic field update.
				KeyGroupType keyGroupType = (KeyGroupType)cmdParamsUpdateEntityField.OldValue;
				KeyGroupType keyGrpType = (KeyGroupType)cmdParamsUpdateEntityField.NewValue;
				base.ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyGroupsActions.ChangeKeyGroupTypeAsync((IKeyGroup)cmdParamsUpdateEntityField.Entity, entityId, keyGroupType, keyGrpType);
				return;
			}
			base.ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyGroupsActions.UpdateKeyGroupFieldAsync((IKeyGroup)cmdParamsUpdateEntityField.Entity, entityId, cmdParamsUpdateEntityField.IDField, cmdParamsUpdateEntityField.OldValue, cmdParamsUpdateEntityField.NewValue);
		}
	}
}
