/*
 * Assembles the loader pipeline that both factory strategies use for every loader they create.
 */
using OnlineSOs.Entities.Lockchart;
using UIModel.Lockchart.Loaders;
using UIModel.Lockchart.Services;

namespace UIModel.Lockchart
{
    internal static class DataLoaderCreationComponent
    {
        /// <summary>
        /// The wrappers nest in a fixed order: tiling outermost, then caching, then throttling,
        /// then the service loader. Each request therefore passes tiling and caching before any
        /// throttling or service call. tileSize reaches only the tiling layer, and throttleDelay
        /// only the throttling layer.
        /// </summary>
        public static ILockchartDataLoader<TCoordinates, TFragment> Create<TCoordinates, TFragment>(ILockchartService<TCoordinates, TFragment> service,
                                                                                                     ILockchartCache<TCoordinates, TFragment> cache,
                                                                                                     int throttleDelay, int tileSize)
            where TCoordinates : ICoordinatesConvertible<TCoordinates>
            where TFragment : LockchartMatrixFragmentDto
            => new TilingLockchartDataLoader<TCoordinates,TFragment>(
                    new CachingLockchartDataLoader<TCoordinates, TFragment>(
                        new ThrottlingLockchartDataLoader<TCoordinates, TFragment>(
                            new ServiceLockchartDataLoader<TCoordinates, TFragment>(service), throttleDelay),
                        cache), tileSize);
    }
}
