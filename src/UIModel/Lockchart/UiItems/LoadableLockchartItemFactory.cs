/*
 * Creates loadable lockchart items. Each authorization item gets the shared authorization changer
 * and updates source, and each header item gets the shared group mode handler and updates source.
 */
using Interfaces.Communication.TransceiverDispatchers;

namespace UIModel.Lockchart.UiItems
{
	public class LoadableLockchartItemFactory : ILoadableLockchartItemFactory
	{
		private readonly IGroupModeHandler _groupModeHandler;
		private readonly IAuthorizationChanger _authorizationChanger;
		private readonly ILockchartElementUpdatesSource _updatesSource;

		public LoadableLockchartItemFactory(IGroupModeHandler groupModeHandler, IAuthorizationChanger authorizationChanger, ILockchartElementUpdatesSource updatesSource)
		{
			_groupModeHandler = groupModeHandler;
			_authorizationChanger = authorizationChanger;
			_updatesSource = updatesSource;
		}

		/// <summary>
		/// Each call returns a new item that needs Init before use and Dispose afterwards to drop
		/// its update subscription.
		/// </summary>
		public ILoadableLockchartAuthorizationItem CreateAuthorizationItem() => new LoadableLockchartAuthorizationItem(_authorizationChanger, _updatesSource);

		public ILoadableLockchartHeaderItem CreateHeaderItem() => new LoadableLockchartHeaderItem(_groupModeHandler, _updatesSource);
	}
}
