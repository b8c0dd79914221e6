namespace UIModel.Lockchart.Services
{
    public interface ILockchartServiceWithTotalItems<TOffsets, TFragment> : ILockchartService<TOffsets, TFragment>, ILockchartTotalItemsProvider
    {
    }
}
