/*
 * Resets the CYMENEX generator through the generator actions. There are no preconditions and the
 * parameter is ignored.
 */
using Commands.Base;
using Interfaces.ClassFactory;

namespace Commands.SystemCYMENEXGenerator
{
	public class CmdResetSystemCYMENEXGeneratorCard : CmdBase
	{
		public CmdResetSystemCYMENEXGeneratorCard()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands
		/// <summary>
		/// This always returns true, so OnExecute always reaches the reset.
		/// </summary>
		public bool OnCanExecute(object parameter)
		{
			// --> Warning : This function must not directly execute any code
			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			ActionManager.SystemCYMENEXGeneratorActions.ResetSystemCYMENEXGenerator();
		}

		#endregion
	}
}
