/*
 * Opens a simple system card in the mode, notes flag and window title given by the parameters. The
 * parameter and its System property must be non-null, and OnExecute checks this again before
 * resolving the systems actions from the IoC container.
 */
using Commands.CmdParameters.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using IoCContainer;
using Optional;
using Types.Entities.Systems;
using Utilities;
using Commands.Base;
using Interfaces.Commands;
using Optional.Unsafe;
using Types.General;

namespace Commands.Systems
{
	public class CmdShowSimpleSystemCard : CmdBase
	{
		public CmdShowSimpleSystemCard()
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

			var cmdParams = (CmdParamsShowSimpleSystemCard)parameter;

			// Only the System property is tested here. Mode, IsForNotes and WindowTitle pass
			// through unchecked.
			if(cmdParams.System == null)
				return false;

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			var cmdParams = (CmdParamsShowSimpleSystemCard)parameter;

			// The system passed on is read through GetItem<ISystem>(), not through the System
			// property checked in OnCanExecute.
			IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemsActions.ShowSimpleSystemCard(cmdParams.GetItem<ISystem>(), cmdParams.Mode, cmdParams.IsForNotes, cmdParams.WindowTitle);
		}

		#endregion
	}
}
