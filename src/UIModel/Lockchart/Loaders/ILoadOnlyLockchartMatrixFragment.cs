using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    /// <summary>
    /// Target of a load: takes the cells sourceFrom..sourceTo of a fragment and puts them at
    /// targetOffset. Id changes whenever the target is reused for another request.
    /// </summary>
    public interface ILoadOnlyLockchartMatrixFragment<in TFragment>
    {
        long Id { get; }

        void Load(TFragment source, Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset, long id);
    }
}
