/*
 * Serves lockchart matrix data from a cache when it holds an entry for the requested data
 * coordinates, and otherwise sends the request to an inner loader. On a miss, the target fragment
 * is wrapped so that the first data the inner loader delivers is stored under those coordinates
 * before being passed on. Later requests for the same coordinates are then served from the cache
 * and never reach the inner loader.
 */
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public class CachingLockchartDataLoader<TOffsets, TFragment> : ILockchartDataLoader<TOffsets, TFragment>
        where TFragment : LockchartMatrixFragmentDto
    {
        private readonly ILockchartCache<TOffsets, TFragment> _cache;
        private readonly ILockchartDataLoader<TOffsets, TFragment> _innerLoader;

        /// <summary>
        /// Decorates a target fragment for one cache key, so whatever the inner loader delivers
        /// also fills the cache.
        /// </summary>
        private class CachingLockchartMatrixFragment : ILoadOnlyLockchartMatrixFragment<TFragment>
        {
            private readonly ILoadOnlyLockchartMatrixFragment<TFragment> _innerFragment;
            private readonly ILockchartCache<TOffsets, TFragment> _cache;
            private readonly TOffsets _cacheKey;


            public CachingLockchartMatrixFragment(ILoadOnlyLockchartMatrixFragment<TFragment> innerFragment, ILockchartCache<TOffsets, TFragment> cache, TOffsets cacheKey)
            {
                _innerFragment = innerFragment;
                _cache = cache;
                _cacheKey = cacheKey;
            }

            public long Id => _innerFragment.Id;

            public void Load(
                TFragment source,
                Coordinates sourceFrom,
                Coordinates sourceTo,
                Coordinates targetOffset,
                long id)
            {
                // Stores only when the key has no entry yet, so the first delivered source is kept
                // and later Load calls for the same key never overwrite it; forwarding to the
                // inner fragment happens in both cases.
                _cache.GetMatrixFragment(_cacheKey).MatchNone(() => { _cache.PutMatrixFragment(_cacheKey, source); });
                _innerFragment.Load(source, sourceFrom, sourceTo, targetOffset, id);
            }
        }

        public CachingLockchartDataLoader(ILockchartDataLoader<TOffsets, TFragment> innerLoader,
            ILockchartCache<TOffsets, TFragment> cache)
        {
            _innerLoader = innerLoader;
            _cache = cache;
        }

        public void Load(ILoadOnlyLockchartMatrixFragment<TFragment> target, TOffsets dataCoordinates, Coordinates dataSize, Coordinates sourceFrom,
            Coordinates sourceTo,
            Coordinates targetOffset)
        {
            // On a hit the cached DTO goes straight to the target with the caller's source range
            // and offset, and the target's own Id is used as the id.
            _cache.GetMatrixFragment(dataCoordinates).Match(cachedDto =>
            {
                target.Load(cachedDto, sourceFrom, sourceTo, targetOffset, target.Id);
            }, () =>
            {
                var targetFragmentWithCachingSupport = new CachingLockchartMatrixFragment(target, _cache, dataCoordinates);
                _innerLoader.Load(targetFragmentWithCachingSupport, dataCoordinates, dataSize, sourceFrom, sourceTo, targetOffset);
            });
        }
    }
}
