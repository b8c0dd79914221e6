/*
 * Shows a card with the exporting information of a system. The command requires a non-null
 * parameter that carries that information, and it rechecks this before resolving the systems
 * actions from the IoC container.
 */
using Commands.CmdParameters.Systems;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using IoCContainer;
using Types.Entities.Systems;
using Utilities;
using Commands.Base;

namespace Commands.Systems
{
	public class CmdShowSystemExportingInfo : CmdBase
	{ 
		public CmdShowSystemExportingInfo()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands
		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code

			if(parameter == null)
				return false;

			// A non-null parameter of another type throws InvalidCastException here.
			var cmdParams = (CmdParamsShowSystemExportingInfo)parameter;

			if(cmdParams.SystemExportingInformation == null)
				return false;

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			var cmdParams = (CmdParamsShowSystemExportingInfo)parameter;

			// The exporting information object is passed as is. The command reads no other field.
			IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemsActions.ShowSystemExportingInfoCard(cmdParams.SystemExportingInformation);
		}

		#endregion
	}
}
