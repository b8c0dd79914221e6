using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using IoCContainer;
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
			// A change is required: identical new and old values disable the command. For boxed
			// values != compares references, so two equal boxed numbers still count as different.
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
			// Only delays with a busy loop; no field is updated here.
			this.ElapseTime();
		}
		private void ElapseTime()
		{
			// Busy loop of about 100 million iterations that blocks the calling thread.
			for (long i = 0L; i <= 99999999L; i += 1L)
			{
			}
		}
	}
}
