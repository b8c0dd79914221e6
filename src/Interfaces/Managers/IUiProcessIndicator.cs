using Types.General;
using System;
using System.Threading.Tasks;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interface for the UI process indicator service.
    /// </summary>
    public interface IUiProcessIndicator
    {
        /// <summary>
        /// Executes the specified action asynchronously.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="jobType"></param>
        /// <returns></returns>
        Task ExecuteAsync(Func<Task> action, JobType jobType = JobType.General);

        /// <summary>
        /// Executes the specified action asynchronously and returns its result.
        /// </summary>
        /// <typeparam name="T">The type of the result.</typeparam>
        /// <param name="action">The action.</param>
        /// <param name="jobType"></param>
        /// <returns></returns>
        Task<T> ExecuteAsync<T>(Func<Task<T>> action, JobType jobType = JobType.General);
    }
}
