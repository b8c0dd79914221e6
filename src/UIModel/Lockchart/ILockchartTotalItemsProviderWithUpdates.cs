namespace UIModel.Lockchart
{
    public interface ILockchartTotalItemsProviderWithUpdates : ILockchartTotalItemsProvider, ILockchartTotalItemsUpdatesSource
    {
    }
}
