/*
 * Sets the programming device's date and time by hand from CmdParamsSetTimeManuallyPDSetup,
 * writing the chosen time into the device options and handing it to the PD setup actions.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using IoCContainer;
using System;
using System.Windows.Input;
namespace Commands.ElectronicProducts
{
	public class CmdSetTimeManuallyPDSetup : CmdBase, ICommand
	{
		public CmdSetTimeManuallyPDSetup()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		/// <summary>
		/// A null parameter casts to null and yields false; a parameter of another type makes the
		/// cast throw.
		/// </summary>
		public bool OnCanExecute(object parameter)
		{
			CmdParamsSetTimeManuallyPDSetup cmdParamsSetTimeManuallyPDSetup = (CmdParamsSetTimeManuallyPDSetup)parameter;
			return cmdParamsSetTimeManuallyPDSetup != null && cmdParamsSetTimeManuallyPDSetup.ProgrammingDeviceOptions != null;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			CmdParamsSetTimeManuallyPDSetup cmdParamsSetTimeManuallyPDSetup = (CmdParamsSetTimeManuallyPDSetup)parameter;
			IActionManager actionManager = IoC.Resolve<IClassFactory>().Managers.ActionManager();
			// default(DateTime) means no time was picked, so the options keep their old value, yet
			// SelectPDDateTime below still receives the value.
			if (cmdParamsSetTimeManuallyPDSetup.PDDateTime != default(DateTime))
			{
				cmdParamsSetTimeManuallyPDSetup.ProgrammingDeviceOptions.PDDateTime = cmdParamsSetTimeManuallyPDSetup.PDDateTime;
			}
			actionManager.PDSetupActions.SelectPDDateTime(cmdParamsSetTimeManuallyPDSetup.PDDateTime);
		}
	}
}
