/*
 * Opens the full system card in the mode, notes flag and window title given by the parameters. The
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
using Types.General;

namespace Commands.Systems
{
	public class CmdShowSystemCard : CmdBase
	{
		public CmdShowSystemCard()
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

			// A non-null parameter of another type throws InvalidCastException here instead of
			// returning false.
			var cmdParams = (CmdParamsShowSystemCard)parameter;

			if(cmdParams.System == null)
				return false;

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			var cmdParams = (CmdParamsShowSystemCard)parameter;

			// The system comes from GetItem<ISystem>(), while OnCanExecute tested the System
			// property.
			IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemsActions.ShowSystemCard(cmdParams.GetItem<ISystem>(), cmdParams.Mode, cmdParams.IsForNotes, cmdParams.WindowTitle);
		}
		#endregion
	}
}
