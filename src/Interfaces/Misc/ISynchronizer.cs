using System.Threading.Tasks;

namespace Interfaces.Misc
{
    /// <summary>
    /// Interface for the Dispatcher service synchronization functionality.
    /// </summary>
    public interface ISynchronizer
    {
        /// <summary>
        /// Runs the work through the dispatcher and returns a task for it.
        /// </summary>
        Task RunAsync(System.Action action);

        Task RunAsync(Task task);
    }
}
