/*
 * Writes a changed electronic key field through the active system's electronic key actions. It
 * does so only once the entity id taken from the parameter's ID matches the entity being edited.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Commands;
using System;
using System.Windows.Input;
namespace Commands.KeyList
{
	public class CmdUpdateElecKeyField : CmdBase, ICommand
	{
		public CmdUpdateElecKeyField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			// Disabled when the new value equals the old one, so unchanged edits never reach the
			// actions.
			return !(cmdParamsUpdateEntityField == null) && !(cmdParamsUpdateEntityField.ID == string.Empty) && cmdParamsUpdateEntityField.IDField > 0 && cmdParamsUpdateEntityField.NewValue != cmdParamsUpdateEntityField.OldValue;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			ICmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			// The id is the text before the first ";": "12;5" gives 12, and an ID with no ";"
			// makes Substring throw.
			int separatorIndex = cmdParamsUpdateEntityField.ID.IndexOf(";");
			int entityId = int.Parse(cmdParamsUpdateEntityField.ID.Substring(0, separatorIndex));
			// A mismatch between that id and the entity's own ID drops the update.
			if (((Interfaces.Entities.Base.IEntitySimpleIdentifiable)cmdParamsUpdateEntityField.Entity).ID != entityId)
			{
				return;
			}
			base.ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).ElectronicKeysActions.UpdateElectronicKeyField((Interfaces.Entities.Systems.IElectronicKey)cmdParamsUpdateEntityField.Entity, entityId, cmdParamsUpdateEntityField.IDField, cmdParamsUpdateEntityField.OldValue, cmdParamsUpdateEntityField.NewValue);
		}
	}
}
