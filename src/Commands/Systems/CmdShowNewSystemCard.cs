/*
 * Opens the card for creating a new system. It passes along the system and installation supplied
 * in the parameters, and the only requirement is a non-null parameter.
 */
using Commands.CmdParameters.Systems;
using Interfaces.ClassFactory;
using Optional;
using Types.Entities.Systems;
using Utilities;
using Commands.Base;

namespace Commands.Systems
{
	public class CmdShowNewSystemCard: CmdBase
	{
		public CmdShowNewSystemCard()
		{
			_CanExecuteMethod  = CanExecuteMethod;
			_ExecuteMethod     = ExecuteMethod;
		}

		#region Commands

		/// <summary>
		/// A non-null parameter of another type throws at the cast below instead of returning
		/// false.
		/// </summary>
		public bool CanExecuteMethod(object parameter)
		{
			// --> Warning: This function must not directly execute any code
			if(parameter == null)
				return false;

			var cmdParams = (CmdParamsShowNewSystemCard)parameter;

			if(cmdParams == null)
				return false;
			
			return true;
		}

		public void ExecuteMethod(object parameter)
		{
			if(CanExecuteMethod(parameter) == false)
				return;

			var cmdParams = (CmdParamsShowNewSystemCard)parameter;

			// System and Installation are passed without any check for null.
			ActionManager.SystemsActions.ShowNewSystemCard(cmdParams.System, cmdParams.Installation);
		}

		#endregion
	}
}
