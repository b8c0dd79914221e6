using OnlineSOs.Entities.Lockchart;
using UIModel.Lockchart.Loaders;
using UIModel.Lockchart.UiItems;

namespace UIModel.Lockchart
{
    public class LoadableLockchartMatrixFragmentFactory : ILoadableLockchartMatrixFragmentFactory
    {
        private readonly ILoadableLockchartItemFactory _itemFactory;

        public LoadableLockchartMatrixFragmentFactory(ILoadableLockchartItemFactory itemFactory)
        {
            _itemFactory = itemFactory;
        }

        public ILoadableLockchartMatrixFragment<LockchartMatrixFragmentDto> Create(int horizontalCount, int verticalCount) =>
            new LoadableLockchartMatrixFragment(horizontalCount, verticalCount, _itemFactory);
    }
}
