/*
 * Saves an edited mechanical position through the active system's cached
 * MechanicalPositionsService and then marks the system as having pending changes.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Commands;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using System;
using System.Windows.Input;
namespace Commands.KeyList
{
	public class CmdUpdateMechPosField : CmdBase, ICommand
	{
		public CmdUpdateMechPosField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			// Disabled for a null parameter, an empty ID, an IDField below 1 or an edit that
			// leaves the value unchanged.
			return !(cmdParamsUpdateEntityField == null) && !(cmdParamsUpdateEntityField.ID == string.Empty) && cmdParamsUpdateEntityField.IDField > 0 && cmdParamsUpdateEntityField.NewValue != cmdParamsUpdateEntityField.OldValue;
		}
		/// <summary>
		/// The position carries the edited value; the active system keeps it as a change until the
		/// system is saved.
		/// </summary>
		public async void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			CmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			// The entity must be an IMechanicalPosition; the cast throws otherwise.
			IMechanicalPosition mechanicalPosition = (IMechanicalPosition)cmdParamsUpdateEntityField.Entity;
			ISystemContext systemContext = ApplicationContextService.Systems.OpenedSystems.ActiveSystem;
			await systemContext.ServicesCache.MechanicalPositionsService.UpdateMechanicalPositionAsync(mechanicalPosition);
			// Set only after the await finishes, so a failed update leaves PendingChanges as it
			// was.
			systemContext.PendingChanges = true;
		}
	}
}
