/*
 * Command that asks the group mode handler to toggle the mode of one header item and passes the
 * resulting mode to a callback.
 */
using System;
using System.Windows.Input;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.UiItems.Commands
{
	public class ToggleGroupModeCommand : ICommand
	{
		private readonly IGroupModeHandler _handler;
		private readonly LockchartHeaderItemDto _dto;
		private readonly Action<HeaderGroupMode> _onGroupModeChanged;

		public ToggleGroupModeCommand(IGroupModeHandler handler, LockchartHeaderItemDto dto, Action<HeaderGroupMode> onGroupModeChanged)
		{
			_handler = handler;
			_dto = dto;
			_onGroupModeChanged = onGroupModeChanged;
		}

		/// <summary>
		/// Only group header items can toggle. The dto is readonly and CanExecuteChanged keeps no
		/// handlers, so this answer never changes.
		/// </summary>
		public bool CanExecute(object parameter) => _dto is GroupLockchartHeaderItemDto;

		public event EventHandler CanExecuteChanged
		{
			add
			{
				//not needed
			}
			remove
			{
				//not needed
			}
		}

		public void Execute(object parameter) => _onGroupModeChanged(_handler.ToggleGroupMode(_dto));
	}
}
