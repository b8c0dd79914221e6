/*
 * Starts capturing the programming device's port for the PD setup. It runs only when the
 * parameters carry device options and no PDSetupCapturingPort job is registered. It then announces
 * the start with BeginCapturingPortMessage and awaits the capture action with those options.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts;
using Interfaces.Dialogs;
using MessagesManager.Messages.ElectronicProducts;
using System;
using System.Windows.Input;
using Types.General;
namespace Commands.ElectronicProducts
{
	public class CmdCapturingPortPDSetup : CmdBase, ICommand
	{
		private IBusyDialog _BusyDialog;
		/// <summary>
		/// Created through the class factory on first read; later reads return the same instance.
		/// </summary>
		private IBusyDialog BusyDialog
		{
			get
			{
				if (this._BusyDialog == null)
				{
					this._BusyDialog = CmdBase.ClassFactory.Dialogs.GenerateBusyDialog();
				}
				return this._BusyDialog;
			}
		}
		public CmdCapturingPortPDSetup()
		{
			this._CanExecuteMethod = new Predicate<object>(this.OnCanExecute);
			this._ExecuteMethod = new Action<object>(this.OnExecute);
		}
		public bool OnCanExecute(object parameter)
		{
			if (JobManager.ExistJobByType(JobType.PDSetupCapturingPort))
			{
				return false;
			}
			if (parameter == null)
			{
				return false;
			}
			CmdParamsCapturingPortPDSetup cmdParamsCapturingPortPDSetup = (CmdParamsCapturingPortPDSetup)parameter;
			return cmdParamsCapturingPortPDSetup != null && cmdParamsCapturingPortPDSetup.ProgrammingDeviceOptions != null;
		}
		public async void OnExecute(object parameter)
		{
			if (!this.OnCanExecute(parameter))
			{
				return;
			}
			CmdParamsCapturingPortPDSetup cmdParamsCapturingPortPDSetup = (CmdParamsCapturingPortPDSetup)parameter;
			// The message goes out before the capture action is called, so listeners see the start
			// first.
			MessageManager.Process<BeginCapturingPortMessage>(new BeginCapturingPortMessage());
			await base.ActionManager.PDSetupActions.CapturingPortPDSetupAsync(cmdParamsCapturingPortPDSetup.ProgrammingDeviceOptions);
		}
	}
}
