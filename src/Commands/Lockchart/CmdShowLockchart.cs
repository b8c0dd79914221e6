using System;
using Commands.Base;
using ExceptionUtils;
using Interfaces.Entities.Systems;
using OnlineSOs.AuthorizationTransitions;
using Types.Views;

namespace Commands.Lockchart
{
	/// <summary>
	/// Shows the lock chart frame of the active system.
	/// </summary>
	public class CmdShowLockchart : CmdBase
	{
		public CmdShowLockchart()
		{
			this._CanExecuteMethod = _ => ApplicationContextService.Systems.OpenedSystems.ActiveSystem != null;
			this._ExecuteMethod = p =>
			{
				if (this._CanExecuteMethod(p) && HasAccessRules(ApplicationContextService.Systems.OpenedSystems.ActiveSystem.System))
				{
					base.ActionManager.CustomizationActions.ShowFrame(FrameType.Lockchart);
				}
			};
		}

		/// <summary>
		/// The lock chart of a system that is not imported changes accesses under the rules of its
		/// system type; a type without rules is shown as the error it is, here, rather than where
		/// the frame is built.
		/// </summary>
		private static bool HasAccessRules(ISystem system)
		{
			if (system.IsImported)
			{
				return true;
			}

			try
			{
				new AuthorizationTransitionFactory().Create(system.SystemType);
				return true;
			}
			catch (ArgumentOutOfRangeException exception)
			{
				GeneralExceptionUtilsFacade.HandleGeneralExceptions(exception);
				return false;
			}
		}
	}
}
