/*
 * Builds the lockchart data source for a system where only keys can be grouped. One key-group
 * service is used along two paths. The first wraps it in total-item error handling and a
 * coordinates-to-offsets converter for the plain fragment loader. The second wraps it directly in
 * error handling for the loader keyed by group offsets. Each loader has its own LRU cache. The
 * caches, the key group-state container and the resulting key-grouping loader all subscribe to the
 * update source, and that loader fills every slot of the returned tuple.
 */
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Entities.Lockchart;
using System;
using UIModel.Lockchart.Loaders;
using UIModel.Lockchart.Services;

namespace UIModel.Lockchart
{
    internal class CwmLockchartDataSourceFactoryStrategy : ILockchartDataSourceFactoryStrategy
    {
        private readonly int _cacheSize;
        private readonly int _throttleDelay;
        private readonly int _tileSize;

        public CwmLockchartDataSourceFactoryStrategy(int cacheSize, int throttleDelay, int tileSize)
        {
            _cacheSize = cacheSize;
            _throttleDelay = throttleDelay;
            _tileSize = tileSize;
        }

        public LockchartCreationTuple Create(int installationId, int systemId, ILockchartUpdatesSource updateSource, 
            IKeyAccessesTransceiverDispatcher dispatcher, Action<Exception> errorAction)
        {
            var fragmentMapper = new LockchartFragmentDtoMapper();
            var innerService = new KeyGroupLockchartService(installationId, systemId, fragmentMapper, dispatcher);
            // This offset service is shared: it feeds the coordinate-based loader and is also
            // passed to the key-grouping loader directly.
            var offsetService = new CoordinatesToOffsetsConvertingService<KeyGroupLockchartMatrixFragmentDto>(
                                    new ErrorHandlingServiceWithTotalItems<LockchartOffsets, KeyGroupLockchartMatrixFragmentDto>(errorAction, innerService));

            // This second pipeline is keyed by group offsets rather than coordinates and has its
            // own cache.
            var cache = new LruCache<GroupLockchartOffsets, LockchartMatrixFragmentDto>(_cacheSize);
            cache.SubscribeToUpdates(updateSource);
            var ndlService = new ErrorHandlingService<GroupLockchartOffsets, LockchartMatrixFragmentDto>(errorAction, innerService);
            var ndlDataLoader = DataLoaderCreationComponent.Create<GroupLockchartOffsets, LockchartMatrixFragmentDto>(
                                    ndlService, cache, _throttleDelay, _tileSize);

            var kglCache = new LruCache<Coordinates, KeyGroupLockchartMatrixFragmentDto>(_cacheSize);
            kglCache.SubscribeToUpdates(updateSource);
            var dataLoader = DataLoaderCreationComponent.Create<Coordinates, KeyGroupLockchartMatrixFragmentDto>(
                                    offsetService, kglCache, _throttleDelay, _tileSize);

            var keyGroupingMode = new GroupStateContainer();
            keyGroupingMode.SubscribeToUpdates(updateSource);

            var keyLoader = KeyGroupingLockchartDataLoader.Create(dataLoader, ndlDataLoader, offsetService, keyGroupingMode);
            keyLoader.SubscribeToUpdates(updateSource);

            return new LockchartCreationTuple(keyLoader, keyLoader, keyLoader);
        }
    }
}
