using System;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using Types.Entities.Systems;
using UIModel.Lockchart.UiItems;

namespace UIModel.Lockchart
{
    /// <summary>
    /// Builds the lockchart data source of a system: CLIQ Go systems show keys and cylinders,
    /// other systems group keys, and also cylinders when the system has cylinder groups.
    /// </summary>
    public class LockchartDataSourceFactory
    {
        /// <summary>
        /// Fragments kept per cache, the wait before a request is sent (ms), and the side of the
        /// square tiles requests are split into.
        /// </summary>
        private const int CacheSize = 100;
        private const int ThrottleDelay = 100;
        private const int TileSize = 50;

        private readonly IBatchAuthorizationChanger _authorizationChanger;
        private readonly IKeyAccessesTransceiverDispatcher _dispatcher;
        private readonly ILockchartElementUpdatesSource _elementUpdatesSource;
        private readonly Action<Exception> _errorAction;

        public LockchartDataSourceFactory(
            IBatchAuthorizationChanger authorizationChanger,
            IKeyAccessesTransceiverDispatcher dispatcher,
            ILockchartElementUpdatesSource elementUpdatesSource,
            Action<Exception> errorAction)
        {
            _authorizationChanger = authorizationChanger;
            _dispatcher = dispatcher;
            _elementUpdatesSource = elementUpdatesSource;
            _errorAction = errorAction;
        }

        public ILockchartDataSource CreateForSystem(ISystem system)
        {
            var updatesSource = new LockchartUpdatesSource(_elementUpdatesSource, _authorizationChanger);
            var creation = Strategy(system).Create(
                system.Ref_IDInstallation,
                system.ID,
                updatesSource,
                _dispatcher,
                _errorAction);
            var itemFactory = new LoadableLockchartItemFactory(creation.GroupModeHandler, _authorizationChanger, updatesSource);
            return new LockchartDataSource(creation.TotalItemsProvider, creation.DataLoader, new LoadableLockchartMatrixFragmentFactory(itemFactory));
        }

        private static ILockchartDataSourceFactoryStrategy Strategy(ISystem system)
        {
            if (system.SystemType == SystemType.CLIQGo)
            {
                return new CliqGoDataSourceFactoryStrategy(CacheSize, ThrottleDelay, TileSize);
            }
            return system.CylinderGroupsEnabled
                ? (ILockchartDataSourceFactoryStrategy)new CwmCylinderGroupsLockchartDataSourceFactoryStrategy(CacheSize, ThrottleDelay, TileSize)
                : new CwmLockchartDataSourceFactoryStrategy(CacheSize, ThrottleDelay, TileSize);
        }

        /// <summary>
        /// Element updates from the messages, and the authorization changes once saved.
        /// </summary>
        private class LockchartUpdatesSource : ILockchartUpdatesSource
        {
            private readonly ILockchartElementUpdatesSource _elements;
            private readonly IBatchAuthorizationChanger _authorizations;

            public LockchartUpdatesSource(ILockchartElementUpdatesSource elements, IBatchAuthorizationChanger authorizations)
            {
                _elements = elements;
                _authorizations = authorizations;
            }

            public event EventHandler<OnlineSOs.Entities.Lockchart.LockchartHeaderItemDto> ElementChanged
            {
                add => _elements.ElementChanged += value;
                remove => _elements.ElementChanged -= value;
            }

            public event EventHandler<ElementCountChangedEventArgs> ElementCountChanged
            {
                add => _elements.ElementCountChanged += value;
                remove => _elements.ElementCountChanged -= value;
            }

            public event EventHandler<AuthorizationChangeEventArgs> AuthorizationChanged
            {
                add => _authorizations.AuthorizationChanged += value;
                remove => _authorizations.AuthorizationChanged -= value;
            }
        }
    }
}
