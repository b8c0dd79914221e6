/*
 * Task helpers: one returns a task that runs an empty body, and the other awaits an unfinished
 * task on the thread pool without waiting for that await to end.
 */
using System.Threading.Tasks;

namespace Utilities
{
    public static class TaskUtils
    {
        public static Task GenerateVoidTask()
        {
            return Task.Run(() => { return; });
        }
        public static void RunIfNotCompleted(this Task @this)
        {
            if (!@this.IsCompleted)
            {
                var waitcommand = Task.Run(async () => await @this);
            }
        }
    }
}
