using Optional;

namespace UIModel.Lockchart
{
    /// <summary>
    /// Fragments kept by their data offsets.
    /// </summary>
    public interface ILockchartCache<TOffsets, TFragment>
    {
        Option<TFragment> GetMatrixFragment(TOffsets key);

        void PutMatrixFragment(TOffsets key, TFragment dto);
    }
}
