using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public interface ILoadableLockchartMatrixFragmentFactory
    {
        ILoadableLockchartMatrixFragment<LockchartMatrixFragmentDto> Create(int horizontalCount, int verticalCount);
    }
}
