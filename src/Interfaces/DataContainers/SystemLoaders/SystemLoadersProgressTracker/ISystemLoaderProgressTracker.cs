/*
 * Holds an overall SystemLoadedStatus, a settable TotalSteps and CompletedSteps pair, and a
 * read-only per-section DetailedStatus.
 */
using Types.DataContainers.SystemLoaders;

namespace Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker
{
    public interface ISystemLoaderProgressTracker
    {
        SystemLoadedStatus LoadedStatus { get; set; }
        /// <summary>
        /// The interface itself enforces no relation between CompletedSteps and TotalSteps.
        /// </summary>
        int TotalSteps { get; set; }
        int CompletedSteps { get; set; }
        ISystemLoaderProgressTrackerDetailed DetailedStatus { get; }
    }
}
