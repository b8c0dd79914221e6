/*
 * Opens the card of the system that is currently active among the opened systems, so it can be
 * edited. The parameter is ignored, and the command is enabled only while an active system exists.
 */
using Interfaces.Services.ApplicationContext;
using Commands.Base;
using Interfaces.ClassFactory;
using IoCContainer;
using Optional;
using Types.Entities.Systems;
using Types.General;
using Utilities;

namespace Commands.Systems
{
	public class CmdShowCurrentSystemCard : CmdBase
	{
		public CmdShowCurrentSystemCard()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		#region Commands

		/// <summary>
		/// The active system is looked up through the service manager on every call, so the result
		/// follows the current application context.
		/// </summary>
		public bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code

            if (ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem == null)
				return false;

			return true;
		}

		public void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

            // The active system is read again at execution time, after the check in OnCanExecute
            // has passed.
            var systemContext = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem;

            // The card opens in UpdateExistingItem mode with false and an empty string.
            // CmdShowSystemCard fills those same argument positions with IsForNotes and
            // WindowTitle.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemsActions.ShowSystemCard(systemContext.System, UIBehaviour.UpdateExistingItem, false, "");
		}


		#endregion
	}
}
