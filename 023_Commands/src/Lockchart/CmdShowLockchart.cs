using Commands.Base;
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
				if (this._CanExecuteMethod(p))
				{
					base.ActionManager.CustomizationActions.ShowFrame(FrameType.Lockchart);
				}
			};
		}
	}
}
