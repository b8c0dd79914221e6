/*
 * Supplies the matrix fragment for a requested window of columns and rows, reusing one fragment
 * object across calls. GetFragment first brings that fragment to the requested size through
 * UpdateItems and then asks the loader to fill it, but only when both counts are positive.
 * UpdateItems clears a fragment of the same size in place, and otherwise disposes it and replaces
 * it with a new, initialized one from the factory. The returned object is the shared current
 * fragment, so a later call may clear or replace it.
 */
using OnlineSOs.Entities.Lockchart;
using UIModel.Lockchart.Loaders;

namespace UIModel.Lockchart
{
	public class LockchartMatrixFragmentProvider : ILockchartMatrixFragmentProvider
	{
		private readonly ILoadableLockchartMatrixFragmentFactory _fragmentFactory;
		private readonly ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> _loader;
		private ILoadableLockchartMatrixFragment<LockchartMatrixFragmentDto> _currentItems;

		public static LockchartMatrixFragmentProvider Create(ILoadableLockchartMatrixFragmentFactory fragmentFactory, ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> loader)
		{
			// Starting from an empty 0 by 0 fragment means UpdateItems always has header counts to
			// compare on the first call.
			var currentItems = fragmentFactory.Create(0, 0);
			return new LockchartMatrixFragmentProvider(fragmentFactory, loader, currentItems);
		}

		private LockchartMatrixFragmentProvider(ILoadableLockchartMatrixFragmentFactory fragmentFactory, ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> loader, ILoadableLockchartMatrixFragment<LockchartMatrixFragmentDto> initialItems)
		{
			_fragmentFactory = fragmentFactory;
			_loader = loader;
			_currentItems = initialItems;
		}

		public ILockchartMatrixFragment GetFragment(int horizontalSkip, int horizontalCount, int verticalSkip, int verticalCount)
		{
			var MinimumOffsets = new Coordinates(horizontalSkip, verticalSkip);
			var MinimumSize = new Coordinates(horizontalCount, verticalCount);
			var MaximumOffsets = new Coordinates(0, 0);
			// The maximum size is each count minus one, so 5 columns and 3 rows give (4, 2);
			// maximum offsets and offsets stay at zero.
			var MaximumSize = new Coordinates(horizontalCount - 1, verticalCount - 1);
			var Offsets = new Coordinates(0, 0);
			UpdateItems(horizontalCount, verticalCount);
			// A zero count on either axis still resizes or clears the fragment, but nothing is
			// loaded, so an empty fragment is returned.
			if (horizontalCount > 0 && verticalCount > 0)
			{
				_loader.Load(_currentItems, MinimumOffsets, MinimumSize, MaximumOffsets, MaximumSize, Offsets);
			}
			return _currentItems;
		}

		private void UpdateItems(int horizontalCount, int verticalCount)
		{
			// A fragment is reused only when both header counts already match; any change in size
			// triggers the dispose, create and Init path.
			if (_currentItems.HorizontalHeaderItems.Count == horizontalCount
				&& _currentItems.VerticalHeaderItems.Count == verticalCount)
			{
				_currentItems.Unload();
				return;
			}
			_currentItems.Dispose();
			_currentItems = _fragmentFactory.Create(horizontalCount, verticalCount);
			_currentItems.Init();
		}
	}
}
