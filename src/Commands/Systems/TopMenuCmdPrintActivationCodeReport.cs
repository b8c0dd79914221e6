/*
 * Shows the customer activation-code report for CliqGo systems in the express program. IsVisible
 * combines the program type with the open system and the system selected in the list, while
 * execution needs an open CliqGo system. While the property-changed event has listeners, messages
 * about a system finishing loading, starting to close or being selected in the list raise a change
 * notification for IsVisible.
 */
using System;
using Commands.Base;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.Systems;
using MessagesManager.Messages.SystemLoader;
using Types.Entities.Systems;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using Utilities;

namespace Commands.Systems
{
	public class TopMenuCmdPrintActivationCodeReport : CmdBase
	{
		public TopMenuCmdPrintActivationCodeReport()
		{
			_CanExecuteMethod  = OnCanExecute;
			_ExecuteMethod     = OnExecute;
		}

		/// <summary>
		/// The application context service is fetched from the service manager each time this
		/// property is read.
		/// </summary>
		public IApplicationContextService ApplicationContext => ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

		/// <summary>
		/// The command is visible in the express program when the open system is CliqGo, or when no
		/// system is open and the selected list item is CliqGo. The program type and the selection
		/// are read through the inherited ApplicationContextService, not through
		/// ApplicationContext.
		/// </summary>
		public bool IsVisible => ApplicationContextService.Installation.ProgramType.IsExpress() && (IsOpenSystemCliqGo() || (IsSelectedSystemCliqGo() && !IsSystemOpen()));
		#region Commands


		/// <summary>
		/// Visibility and execution differ: a CliqGo system that is only selected in the list makes
		/// the command visible, but it runs only when a CliqGo system is open.
		/// </summary>
		private bool OnCanExecute(object parameter)
		{
			// --> Warning: This function must not directly execute any code
			return IsOpenSystemCliqGo();
		}

		private bool IsSystemOpen() => ApplicationContext.Systems.OpenedSystems.ActiveSystem != null;

		private bool IsOpenSystemCliqGo()
		{
			var activeSystem = ApplicationContext.Systems.OpenedSystems.ActiveSystem;
			if(activeSystem == null)
				return false;

			return activeSystem.System.SystemType == SystemType.CliqGo;
		}

		private bool IsSelectedSystemCliqGo()
		{
			// This is the system selected in the list, which can differ from the open system
			// checked by IsOpenSystemCliqGo.
			var selectedSystem = ApplicationContextService.SelectedListItems.SelectedSystem;
			if(selectedSystem == null)
				return false;

			return selectedSystem.SystemType == SystemType.CliqGo;
		}

		private void OnExecute(object parameter)
		{
			if(OnCanExecute(parameter) == false)
				return;

			IoCContainer.IoC.Resolve<IClassFactory>().Managers.ActionManager().FixedReportsActions.ShowCustomerActivationCodeReport();
		}

		#endregion


		/// <summary>
		/// The three subscriptions are added here and removed again in
		/// OnPropertyChangedLastUnsubscribed, so the handlers are registered only between the two
		/// hooks.
		/// </summary>
		protected override void OnPropertyChangedFirstSubscribing()
		{
			MessageManager.Subscribe<EndLoadSystemMessage>(OnEndLoadSystem);
			MessageManager.Subscribe<BeginCloseSystemMessage>(OnBeginCloseSystem);
			MessageManager.Subscribe<ShowSimpleSystemCardInListMessage>(OnSystemSelectedInSystemList);
		}

		protected override void OnPropertyChangedLastUnsubscribed()
		{
			MessageManager.Unsubscribe<EndLoadSystemMessage>(OnEndLoadSystem);
			MessageManager.Unsubscribe<BeginCloseSystemMessage>(OnBeginCloseSystem);
			MessageManager.Unsubscribe<ShowSimpleSystemCardInListMessage>(OnSystemSelectedInSystemList);
		}

		/// <summary>
		/// Each of these three messages can change the open or selected system, so IsVisible must
		/// be read again.
		/// </summary>
		private void OnEndLoadSystem(EndLoadSystemMessage endLoadSystemMessage) => OnPropertyChanged(nameof(IsVisible));

		private void OnBeginCloseSystem(BeginCloseSystemMessage beginCloseSystemMessage) => OnPropertyChanged(nameof(IsVisible));

		private void OnSystemSelectedInSystemList(ShowSimpleSystemCardInListMessage onSystemSelectedInSystemList) => OnPropertyChanged(nameof(IsVisible));
	}
}
