/*
 * Builds the lockchart data source for one installation and system. KeyLockchartService fetches
 * fragments through the dispatcher, wrapped with error reporting and coordinate-to-offset
 * conversion, and the results are cached in an LRU cache that follows the update source. A
 * throttled tile loader reads through both. Total item counts come from the same conversion
 * service and are then kept current by adding element count deltas from the update source. The
 * result bundles the totals provider, the loader and an empty group mode handler.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Entities.Lockchart;
using UIModel.Lockchart.Loaders;
using UIModel.Lockchart.Services;

namespace UIModel.Lockchart
{
    internal class CliqGoDataSourceFactoryStrategy : ILockchartDataSourceFactoryStrategy
    {
        private readonly int _cacheSize;
        private readonly int _throttleDelay;
        private readonly int _tileSize;

        public CliqGoDataSourceFactoryStrategy(int cacheSize, int throttleDelay, int tileSize)
        {
            _cacheSize = cacheSize;
            _throttleDelay = throttleDelay;
            _tileSize = tileSize;
        }

        public LockchartCreationTuple Create(
            int installationId,
            int systemId,
            ILockchartUpdatesSource updateSource,
            IKeyAccessesTransceiverDispatcher dispatcher,
            Action<Exception> errorAction)
        {
            // Fragments are cached by their coordinates, with the cache sized by _cacheSize.
            var cachedService =
                new LruCache<Coordinates, LockchartMatrixFragmentDto>(_cacheSize);

            cachedService.SubscribeToUpdates(updateSource);

            var fragmentMapper = new LockchartFragmentDtoMapper();

            var errorHandlingService = new ErrorHandlingServiceWithTotalItems<LockchartOffsets, LockchartMatrixFragmentDto>(
                errorAction,
                new KeyLockchartService(installationId, systemId, fragmentMapper, dispatcher));

            var offsetsMappingService =
                new CoordinatesToOffsetsConvertingService<LockchartMatrixFragmentDto>(errorHandlingService);

            var loader = DataLoaderCreationComponent.Create(offsetsMappingService, cachedService, _throttleDelay, _tileSize);

            var totalItemsProvider = new CompoundTotalItemsProviderWithUpdates(offsetsMappingService, updateSource);
            // Init must run before GetTotalItems or the first ElementCountChanged event, since
            // both read the task it stores.
            totalItemsProvider.Init();

            return new LockchartCreationTuple(
                totalItemsProvider,
                loader,
                new EmptyGroupModeHandler());
        }

        private class CompoundTotalItemsProviderWithUpdates : ILockchartTotalItemsProviderWithUpdates
        {
            private readonly ILockchartTotalItemsProvider _provider;
            /// <summary>
            /// Replaced by a completed task after each count change, so callers read the latest
            /// totals without another query.
            /// </summary>
            private Task<LockchartTotalItems> _totalItems;

            public CompoundTotalItemsProviderWithUpdates(
                ILockchartTotalItemsProvider provider,
                ILockchartElementUpdatesSource source)
            {
                _provider = provider;
                source.ElementCountChanged += OnElementsCountChanged;
            }

            public void Init()
            {
                _totalItems = _provider.GetTotalItems();
            }

            public Task<LockchartTotalItems> GetTotalItems()
            {
                return _totalItems;
            }

            /// <summary>
            /// Applies deltas on top of the current totals: 10 horizontal and 5 vertical items with
            /// +2 cylinders and -1 key become 12 and 4. Because the method is async void,
            /// exceptions here do not reach the event raiser.
            /// </summary>
            private async void OnElementsCountChanged(object sender, ElementCountChangedEventArgs args)
            {
                var current = await _totalItems;

                var newTotalItems = new LockchartTotalItems(
                    current.TotalHorizontalItems + args.CylinderCountChange,
                    current.TotalVerticalItems + args.KeyCountChange);

                // Store the new TotalItems with a completed task so that calls to GetTotalItems don't need to gather
                // this data again
                _totalItems = Task.FromResult(newTotalItems);

                // Alert listeners that the number of total items has changed
                TotalItemsChanged?.Invoke(this, newTotalItems);
            }

            /// <inheritdoc />
            public event EventHandler<LockchartTotalItems> TotalItemsChanged;
        }
    }
}
