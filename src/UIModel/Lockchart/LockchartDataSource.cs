using OnlineSOs.Entities.Lockchart;
using UIModel.Base;
using UIModel.Lockchart.Loaders;

namespace UIModel.Lockchart
{
    /// <summary>
    /// What the lockchart control shows: the totals, and the window of items it asked for last.
    /// Flip swaps the axes by loading through a flipping loader.
    /// </summary>
    public class LockchartDataSource : UIBase, ILockchartDataSource
    {
        private readonly ILockchartTotalItemsProviderWithUpdates _totalItemsProvider;
        private readonly ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> _loader;
        private readonly FlippingLockchartDataLoader _flippedLoader;
        private readonly ILockchartMatrixFragmentProvider _fragmentProvider;
        private bool _isFlipped;
        private LockchartTotalItems _totalItems = new LockchartTotalItems(0, 0);
        private ILockchartMatrixFragment _items;

        public LockchartDataSource(
            ILockchartTotalItemsProviderWithUpdates totalItemsProvider,
            ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> loader,
            ILoadableLockchartMatrixFragmentFactory fragmentFactory)
        {
            _totalItemsProvider = totalItemsProvider;
            _loader = loader;
            _flippedLoader = new FlippingLockchartDataLoader(loader, totalItemsProvider);
            _fragmentProvider = LockchartMatrixFragmentProvider.Create(fragmentFactory, new CurrentLoader(this));
            totalItemsProvider.TotalItemsChanged += (s, t) => OnTotalItemsChanged(false, t);
            _flippedLoader.TotalItemsChanged += (s, t) => OnTotalItemsChanged(true, t);
            LoadTotalItems();
        }

        public LockchartTotalItems TotalItems
        {
            get => _totalItems;
            private set
            {
                _totalItems = value;
                Changed(nameof(TotalItems));
            }
        }

        public ILockchartMatrixFragment Items
        {
            get => _items;
            private set
            {
                _items = value;
                Changed(nameof(Items));
            }
        }

        public void SetItemsRequest(int horizontalSkip, int horizontalCount, int verticalSkip, int verticalCount)
        {
            Items = _fragmentProvider.GetFragment(horizontalSkip, horizontalCount, verticalSkip, verticalCount);
        }

        public void Flip()
        {
            _isFlipped = !_isFlipped;
            LoadTotalItems();
        }

        private ILockchartTotalItemsProvider ActiveTotalItemsProvider => _isFlipped ? (ILockchartTotalItemsProvider)_flippedLoader : _totalItemsProvider;

        private ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> ActiveLoader => _isFlipped ? _flippedLoader : _loader;

        /// <summary>
        /// Totals that arrive after a flip in between belong to the other orientation and are
        /// dropped.
        /// </summary>
        private async void LoadTotalItems()
        {
            var isFlipped = _isFlipped;
            var totalItems = await ActiveTotalItemsProvider.GetTotalItems();
            OnTotalItemsChanged(isFlipped, totalItems);
        }

        private void OnTotalItemsChanged(bool isFlipped, LockchartTotalItems totalItems)
        {
            if (isFlipped == _isFlipped)
            {
                TotalItems = totalItems;
            }
        }

        /// <summary>
        /// Loads through the loader of the current orientation.
        /// </summary>
        private class CurrentLoader : ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto>
        {
            private readonly LockchartDataSource _owner;

            public CurrentLoader(LockchartDataSource owner)
            {
                _owner = owner;
            }

            public void Load(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, Coordinates dataCoordinates, Coordinates dataSize,
                Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset) =>
                _owner.ActiveLoader.Load(target, dataCoordinates, dataSize, sourceFrom, sourceTo, targetOffset);
        }
    }
}
