using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    /// <summary>
    /// Loads the data of dataSize at dataCoordinates and hands the part sourceFrom..sourceTo to the
    /// target at targetOffset, now or later.
    /// </summary>
    public interface ILockchartDataLoader<TOffsets, TFragment>
    {
        void Load(ILoadOnlyLockchartMatrixFragment<TFragment> target, TOffsets dataCoordinates, Coordinates dataSize,
            Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset);
    }
}
