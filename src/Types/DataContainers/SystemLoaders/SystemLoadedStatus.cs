/*
 * Load state of a system, implicitly numbered zero to five; the callers' extra names continue
 * explicitly from six, so none collides with them.
 */
namespace Types.DataContainers.SystemLoaders
{
    public enum SystemLoadedStatus
    {
        NotStarted,
        Loading,
        Loaded,
        RequestedCancel,
        Cancelled,
        ErrorLoading,
        // Other names the callers use.
        CancelPending = 6,
        LoadingCancelled = 7,
        LoadingSystemData = 8,
        NotReady = 9,
        SystemDataLoadingFailed = 10,
        SystemLoaded = 11,
    }
}
