/*
 * Both Begin methods return void, so callers follow the load or close operation through the
 * read-only ProgressTracker rather than a return value.
 */
using Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker;

namespace Interfaces.DataContainers.SystemLoaders
{
    public interface ISystemLoader
    {
        void BeginLoadSystem();
        void BeginCloseSystem();
        ISystemLoaderProgressTracker ProgressTracker { get; }
    }
}
