/*
 * Shows a card with the importing information of a system. The command requires a non-null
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
	public class CmdShowSystemImportingInfo : CmdBase
	{
		#region Public Constructors
		public CmdShowSystemImportingInfo()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#endregion

		#region Commands
		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code

			if(parameter == null)
				return false;

			// A non-null parameter of another type throws InvalidCastException here instead of
			// returning false.
			var cmdParams = (CmdParamsShowSystemImportingInfo)parameter;

			if(cmdParams.SystemImportingInformation == null)
				return false;

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			var cmdParams = (CmdParamsShowSystemImportingInfo)parameter;

			// Only SystemImportingInformation is passed on. The action manager is resolved fresh
			// on every execution.
			IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemsActions.ShowSystemImportingInfoCard(cmdParams.SystemImportingInformation);
		}

		#endregion
	}
}
