/*
 * Shows the key list frame for the active system, using the Simplex variant for SimplexMechatronic
 * systems and the normal key list for the rest.
 */
using Commands.Base;
using Interfaces.Services;
using System;
using System.Windows;
using System.Windows.Input;
using Types.Entities.Systems;
using Types.Views;
namespace Commands.KeyList
{
	public class CmdShowKeyList : CmdBase, ICommand
	{
		public CmdShowKeyList()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			// With no active system the command stays disabled, since OnExecute reads that
			// system's type.
			return ApplicationContextService.Systems.OpenedSystems.ActiveSystem != null;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			FrameType frameType = FrameType.KeyList;
			if (ApplicationContextService.Systems.OpenedSystems.ActiveSystem.System.SystemType == SystemType.SimplexMechatronic)
			{
				frameType = FrameType.KeyListSimplex;
			}
			base.ActionManager.CustomizationActions.ShowFrame(frameType);
		}
	}
}
