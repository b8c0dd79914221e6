/*
 * Handles edits of a mechanical key field. It is enabled only when the parameter holds a non-empty
 * ID, an IDField above 0 and a new value that differs from the old one. On execution it rechecks
 * these conditions and then runs its delay loop.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using IoCContainer;
using System;
using System.Windows.Input;
namespace Commands.KeyList
{
	public class CmdUpdateMechKeyField : CmdBase, ICommand
	{
		public CmdUpdateMechKeyField()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			ICmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			return !(cmdParamsUpdateEntityField == null) && !(cmdParamsUpdateEntityField.ID == string.Empty) && cmdParamsUpdateEntityField.IDField > 0 && cmdParamsUpdateEntityField.NewValue != cmdParamsUpdateEntityField.OldValue;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			CmdParamsUpdateEntityField cmdParamsUpdateEntityField = (CmdParamsUpdateEntityField)parameter;
			IActionManager actionManager = IoC.Resolve<IActionManager>();
			this.ElapseTime();
		}
		/// <summary>
		/// Empty loop of 100,000,000 iterations with no effect on state.
		/// </summary>
		private void ElapseTime()
		{
			for (long i = 0L; i <= 99999999L; i += 1L)
			{
			}
		}
	}
}
