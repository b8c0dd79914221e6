/*
 * Opens the CYMENEX generator card, but only when the caller supplies authorizable parameters
 * marked as authorized.
 */
using Commands.Base;
using Commands.CmdParameters;
using Interfaces.ClassFactory;

namespace Commands.SystemCYMENEXGenerator
{
	public class CmdShowSystemCYMENEXGeneratorCard : CmdBase
	{
		public CmdShowSystemCYMENEXGeneratorCard()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands

		/// <summary>
		/// The `as` cast gives null for a null parameter or a parameter of another type, and then
		/// ?. also gives null. Null is not equal to true, so only an AuthorizableCmdParams with
		/// IsAuthorized true enables the command.
		/// </summary>
		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code
			return (parameter as AuthorizableCmdParams)?.IsAuthorized == true;
		}

		public void OnExecute(object parameter)
		{
			if(!OnCanExecute(parameter))
				return;

			ActionManager.SystemCYMENEXGeneratorActions.ShowSystemCYMENEXGeneratorCard();
		}

		#endregion
	}
}
