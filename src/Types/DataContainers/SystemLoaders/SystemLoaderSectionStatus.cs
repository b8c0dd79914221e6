/*
 * Load state of one system section, zero to two implicitly, then extra names from three.
 */
namespace Types.DataContainers.SystemLoaders
{
    public enum SystemLoaderSectionStatus
    {
        NotLoaded,
        Loaded,
        Ignored,
        // Other names the callers use.
        Completed = 3,
        NotReady = 4,
        NotRequired = 5,
        NotStarted = 6,
        Ready = 7,
    }
}
