/*
 * Presents a lockchart loader and its totals provider in transposed form, swapping X and Y
 * throughout. Load flips every coordinate argument before calling the inner loader. It also wraps
 * the target in FlippedMatrixFragment, so data coming back is flipped again into the caller's
 * orientation. Totals are swapped the same way, both when GetTotalItems is awaited and when
 * TotalItemsChanged is raised again from the wrapped provider's event with this loader as the
 * sender.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public class FlippingLockchartDataLoader : ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto>, ILockchartTotalItemsProviderWithUpdates
    {
        private readonly ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> _loader;
        /// <summary>
        /// This field is held as the narrower interface; the constructor needs the updates-capable
        /// type only to subscribe to its event.
        /// </summary>
        private readonly ILockchartTotalItemsProvider _totalsProvider;
        public FlippingLockchartDataLoader(ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> loader, ILockchartTotalItemsProviderWithUpdates totalsProvider)
        {
            _loader = loader;
            _totalsProvider = totalsProvider;
            totalsProvider.TotalItemsChanged += OnTotalItemsChanged;
        }

        public void Load(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, Coordinates dataCoordinates, Coordinates dataSize, Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset)
        {
            // Example: dataCoordinates (3, 10) reaches the inner loader as (10, 3). When the inner
            // loader delivers, the wrapper flips the ranges and offset back, so the caller's
            // target receives them in its own orientation.
            _loader.Load(new FlippedMatrixFragment(target), dataCoordinates.Flip(), dataSize.Flip(), sourceFrom.Flip(), sourceTo.Flip(), targetOffset.Flip());
        }
        
        public async Task<LockchartTotalItems> GetTotalItems()
        {
            var totalItems = await _totalsProvider.GetTotalItems();
            return new LockchartTotalItems(totalItems.TotalVerticalItems, totalItems.TotalHorizontalItems);
        }

        public event System.EventHandler<LockchartTotalItems> TotalItemsChanged;
        private void OnTotalItemsChanged(object sender, LockchartTotalItems e)
        {
            // A new instance with swapped counts is raised, not e itself, so subscribers see the
            // transposed totals.
            TotalItemsChanged?.Invoke(this, new LockchartTotalItems(e.TotalVerticalItems, e.TotalHorizontalItems));
        }

        private class FlippedMatrixFragment : ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto>
        {
            private readonly ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> _fragment;
            public FlippedMatrixFragment(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> fragment)
            {
                _fragment = fragment;
            }
            /// <summary>
            /// Id passes through unchanged, so Id comparisons made against the wrapper, such as in
            /// ThrottlingLockchartDataLoader, match the wrapped target.
            /// </summary>
            public long Id => _fragment.Id;

            public void Load(LockchartMatrixFragmentDto source, Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset, long id)
            {
                _fragment.Load(Flip(source), sourceFrom.Flip(), sourceTo.Flip(), targetOffset.Flip(), id);
            }

            /// <summary>
            /// Rebuilds the DTO with the vertical header list passed first and the horizontal one
            /// second, and wraps the authorizations so indexed lookups are transposed.
            /// </summary>
            private static LockchartMatrixFragmentDto Flip(LockchartMatrixFragmentDto dto)
            {
                return new LockchartMatrixFragmentDto(dto.VerticalHeaderItems, dto.HorizontalHeaderItems, new FlippedLockchartAuthorizationItemDtoCollection(dto.Authorizations));
            }

            private class FlippedLockchartAuthorizationItemDtoCollection : ILockchartAuthorizationItemDtoCollection
            {
                private readonly ILockchartAuthorizationItemDtoCollection _source;
                public FlippedLockchartAuthorizationItemDtoCollection(ILockchartAuthorizationItemDtoCollection source)
                {
                    _source = source;
                }
                /// <summary>
                /// Enumeration yields the source's items in the source's order; only the indexed
                /// Get transposes.
                /// </summary>
                public IEnumerator<LockchartAuthorizationItemDto> GetEnumerator()
                {
                    return _source.GetEnumerator();
                }

                public LockchartAuthorizationItemDto Get(int x, int y)
                {
                    // Example: Get(2, 5) returns the source item at (5, 2).
                    return _source.Get(y, x);
                }

                System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
                {
                    return GetEnumerator();
                }
            }
        }
    }
}
