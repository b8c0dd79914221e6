/*
 * Builds the lockchart data source for a system where both keys and cylinders can be grouped. One
 * cylinder-group service feeds four loaders: plain fragments, key groups, cylinder groups and
 * fragments grouped on both axes. Each loader reports service exceptions to the error callback.
 * Two separate group-state containers hold the key and cylinder grouping. The caches, both
 * containers and the combined loader all subscribe to the same update source, and the combined
 * loader is returned in every slot of the tuple.
 */
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Entities.Lockchart;
using System;
using UIModel.Lockchart.Loaders;
using UIModel.Lockchart.Services;

namespace UIModel.Lockchart
{
    internal class CwmCylinderGroupsLockchartDataSourceFactoryStrategy : ILockchartDataSourceFactoryStrategy
    {
        private readonly int _cacheSize;
        private readonly int _throttleDelay;
        private readonly int _tileSize;

        public CwmCylinderGroupsLockchartDataSourceFactoryStrategy(int cacheSize, int throttleDelay, int tileSize)
        {
            _cacheSize = cacheSize;
            _throttleDelay = throttleDelay;
            _tileSize = tileSize;
        }

        public LockchartCreationTuple Create(int installationId, int systemId, ILockchartUpdatesSource updateSource,
            IKeyAccessesTransceiverDispatcher dispatcher, Action<Exception> errorAction)
        {
            var innerService = new CylinderGroupLockchartService(installationId, systemId, new LockchartFragmentDtoMapper(), dispatcher);

            var offsetService = new ErrorHandlingServiceWithTotalItems<Coordinates, KeyAndCylinderGroupLockchartMatrixFragmentDto>(errorAction, innerService);

            var fragmentLoader = CreateLoader<Coordinates, KeyAndCylinderGroupLockchartMatrixFragmentDto>();
            var cylinderLoader = CreateLoader<GroupLockchartOffsets, CylinderGroupLockchartMatrixFragmentDto>();
            var keyLoader = CreateLoader<GroupLockchartOffsets, KeyGroupLockchartMatrixFragmentDto>();
            var groupLoader = CreateLoader<TwoDimensionalGroupLockchartOffsets, LockchartMatrixFragmentDto>();

            var keyGroupingMode = new GroupStateContainer();
            keyGroupingMode.SubscribeToUpdates(updateSource);

            var cylinderGroupingMode = new GroupStateContainer();
            cylinderGroupingMode.SubscribeToUpdates(updateSource);

            var dataLoader = KeyAndCylinderGroupingLockchartDataLoader.Create(
                                fragmentLoader, keyLoader, cylinderLoader, groupLoader, offsetService,
                                keyGroupingMode, cylinderGroupingMode);

            dataLoader.SubscribeToUpdates(updateSource);

            // The combined loader fills the total-items, data-loader and group-mode slots alike,
            // so it must implement all three roles.
            return new LockchartCreationTuple(dataLoader, dataLoader, dataLoader);

            ILockchartDataLoader<TOffsets, TDto> CreateLoader<TOffsets, TDto>()
                where TOffsets : ICoordinatesConvertible<TOffsets>
                where TDto : LockchartMatrixFragmentDto
            {
                // Each of the four loaders gets its own LRU cache of _cacheSize entries,
                // subscribed to the shared update source.
                var cache = new LruCache<TOffsets, TDto>(_cacheSize);
                cache.SubscribeToUpdates(updateSource);

                // The cast requires the cylinder-group service to implement the lockchart service
                // interface for every offset and fragment pair requested above. If it does not,
                // creation fails with an InvalidCastException.
                var errorHandled = new ErrorHandlingService<TOffsets, TDto>(errorAction, (ILockchartService<TOffsets, TDto>)innerService);

                return DataLoaderCreationComponent.Create<TOffsets, TDto>(errorHandled, cache, _throttleDelay, _tileSize);
            }
        }
    }
}
