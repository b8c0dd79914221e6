/*
 * Opens the PD setup card in the mode and with the device options carried by a
 * CmdParamsShowPDSetup.
 */
using Commands.Base;
using System;
using System.Windows.Input;
using Types.General;
using CmdParams = Commands.CmdParameters.ElectronicProducts;
namespace Commands.ElectronicProducts
{
	public class CmdShowPDSetup : CmdBase, ICommand
	{
		public CmdShowPDSetup()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		/// <summary>
		/// Always true, so OnExecute accepts anything; callers must pass a non-null
		/// CmdParamsShowPDSetup, since its properties are read without a check.
		/// </summary>
		public bool OnCanExecute(object parameter)
		{
			return true;
		}
		public void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			CmdParams.CmdParamsShowPDSetup cmdParamsShowPDSetup = (CmdParams.CmdParamsShowPDSetup)parameter;
			ActionManager.PDSetupActions.ShowPDSetupCard(cmdParamsShowPDSetup.Mode, cmdParamsShowPDSetup.ProgrammingDeviceOptions);
		}
	}
}
