/*
 * Saves an edited system and closes its card. The parameters and their System must be non-null. In
 * express installations a customer must also be present, and any non-empty email must be valid.
 * OnExecute repeats these checks and then resolves the systems actions from the IoC container.
 */
using Commands.CmdParameters.Systems;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Services;
using Commands.Base;
using Interfaces.Services.ApplicationContext;
using IoCContainer;
using Types.General;
using Types.Services.Users.UserRights;
using Utilities;
using OnlineSOUtils.Utils;

namespace Commands.Systems
{
	public class CmdUpdateSystemAndCloseCard : CmdBase
	{
		public CmdUpdateSystemAndCloseCard()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands
		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code

			var cmdParams = (CmdParamsUpdateSystem)parameter;

			if(cmdParams == null)
				return false;
			if(cmdParams.System == null)
				return false;
              
            // The customer rules apply only when the installation type is express. Other
            // installations need only the system.
            if (ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.InstallationType.IsExpress())
			{
				if (cmdParams.Customer == null)
					return false;
				// An empty or null email is accepted. Only a non-empty email must pass
				// EmailValidator.
				if (string.IsNullOrEmpty(cmdParams.Customer.Email) == false && EmailValidator.getInstance().isValid(cmdParams.Customer.Email) == false)
					return false;
			}

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			var cmdParams = (CmdParamsUpdateSystem)parameter;

            // Only the System is passed on. The customer is used solely for validation.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemsActions.UpdateSystemAndCloseCard(cmdParams.System);
		}

		#endregion
	}
}
