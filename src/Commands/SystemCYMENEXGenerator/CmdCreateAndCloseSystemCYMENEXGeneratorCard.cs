/*
 * Creates a CYMENEX generator from the card's data and closes the card, once the generator carries
 * a prefix, a digit count and a starting counter. OnExecute rechecks those conditions and then
 * hands the whole generator object to the generator actions.
 */
using Commands.Base;
using Commands.CmdParameters.SystemCYMENEXGenerator;
using Interfaces.ClassFactory;


namespace Commands.SystemCYMENEXGenerator
{
	public class CmdCreateAndCloseSystemCYMENEXGeneratorCard : CmdBase
	{
		public CmdCreateAndCloseSystemCYMENEXGeneratorCard()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands

		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code
			var cmdParameters = (CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard)parameter;

			if(cmdParameters.SystemCYMENEXGenerator == null)
				return false;

			// Only int.MinValue is refused for NumDigits and StartingCounter, so zero and negative
			// numbers pass this check. The prefix must be neither null nor empty.
			if(string.IsNullOrEmpty(cmdParameters.SystemCYMENEXGenerator.Prefix) ||
			   cmdParameters.SystemCYMENEXGenerator.NumDigits == int.MinValue ||
			   cmdParameters.SystemCYMENEXGenerator.StartingCounter == int.MinValue)
			{
				return false;
			}

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			var cmdParameters = (CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard)parameter;
			// The generator object is passed unchanged. This command does not build the numbering
			// itself.
			ActionManager.SystemCYMENEXGeneratorActions.CreateAndCloseSystemCYMENEXGeneratorCard(cmdParameters.SystemCYMENEXGenerator);
		}

		#endregion
	}
}
