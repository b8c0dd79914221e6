/*
 * Saves changes to an existing CYMENEX generator and closes its card. The generator must be
 * present and its current counter set. In OnExecute, a current counter below the starting counter
 * shows an error dialog and nothing is saved.
 */
using Commands.Base;
using Commands.CmdParameters.SystemCYMENEXGenerator;
using Interfaces.ClassFactory;
using Strings;

namespace Commands.SystemCYMENEXGenerator
{
	public class CmdUpdateAndCloseSystemCYMENEXGeneratorCard : CmdBase
	{
		public CmdUpdateAndCloseSystemCYMENEXGeneratorCard()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands

		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code
			var cmdParameters = (CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard)parameter;

			if(cmdParameters.SystemCYMENEXGenerator == null)
				return false;

			// Only int.MinValue is refused as the current counter. Its comparison with the
			// starting counter happens later, in OnExecute.
			if(cmdParameters.SystemCYMENEXGenerator.CurrentCounter == int.MinValue)
				return false;

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			var cmdParameters = (CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard)parameter;

			// A counter below the generator's starting counter is refused.
			if(cmdParameters.SystemCYMENEXGenerator.CurrentCounter < cmdParameters.SystemCYMENEXGenerator.StartingCounter)
			{
				// Because this check sits in OnExecute, the command stays enabled and the user
				// gets a message instead. For example, with StartingCounter 100, a CurrentCounter
				// of 99 shows this error and returns, while 100 or more goes on to save.
				ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringHelper.StringGroups.StringGroup_SystemCYMENEXGenerator.Error_CurrentCounterMustBeEqualOrGreaterThanStartingCounter);
				return;
			}

			// The record version is read from the same generator object and passed as its own
			// argument, next to the object.
			ActionManager.SystemCYMENEXGeneratorActions.UpdateAndCloseSystemCYMENEXGeneratorCard(cmdParameters.SystemCYMENEXGenerator, cmdParameters.SystemCYMENEXGenerator.RecordVersion);
		}

		#endregion
	}
}
