/*
 * Bundles what a factory strategy returns: the total-items provider, the coordinate-based data
 * loader and the group-mode handler. Both shown strategies pass the same loader object in all
 * three.
 */
using OnlineSOs.Entities.Lockchart;
using UIModel.Lockchart.Loaders;

namespace UIModel.Lockchart
{
    internal class LockchartCreationTuple
    {
        public LockchartCreationTuple(ILockchartTotalItemsProviderWithUpdates totalItemsProvider,
                                      ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> dataLoader,
                                      IGroupModeHandler groupModeHandler)
        {
            TotalItemsProvider = totalItemsProvider;
            DataLoader = dataLoader;
            GroupModeHandler = groupModeHandler;
        }

        public ILockchartTotalItemsProviderWithUpdates TotalItemsProvider { get; }
        public ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto> DataLoader { get; }  
        public IGroupModeHandler GroupModeHandler { get; }
    }
}
