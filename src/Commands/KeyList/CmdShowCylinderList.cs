/*
 * Shows the cylinder view suited to the active system, and is disabled while no system is active.
 */
using Commands.Base;
using Interfaces.Services;
using System;
using Types.Entities.Systems;
using Types.Views;
namespace Commands.KeyList
{
	public class CmdShowCylinderList : CmdBase
	{
		private ISystemContext ActiveSystem
		{
			get
			{
				return ApplicationContextService.Systems.OpenedSystems.ActiveSystem;
			}
		}
		public CmdShowCylinderList()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			return this.ActiveSystem != null;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			// Enabled cylinder groups win over the system type, so a SimplexMechatronic system
			// with groups enabled gets CylinderGroups. Otherwise Simplex gets
			// KeyListLockchartSimplex and every other type gets CylinderList.
			if (this.ActiveSystem.System.CylinderGroupsEnabled)
			{
				this.ShowFrame(FrameType.CylinderGroups);
				return;
			}
			if (this.ActiveSystem.System.SystemType == SystemType.SimplexMechatronic)
			{
				this.ShowFrame(FrameType.KeyListLockchartSimplex);
				return;
			}
			this.ShowFrame(FrameType.CylinderList);
		}
		private void ShowFrame(FrameType frameType)
		{
			base.ActionManager.CustomizationActions.ShowFrame(frameType);
		}
	}
}
