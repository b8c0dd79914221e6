/*
 * Runs an asynchronous action between starting and finalizing a job on the injected job manager,
 * so a job of the requested kind stays open for as long as the action runs.
 */
using Interfaces.Managers;
using System.Threading.Tasks;
using System;
using Types.General;

namespace JobManager
{
    public class UiProcessIndicator : IUiProcessIndicator
    {
        private readonly IJobManager _jobManager;

        public UiProcessIndicator(IJobManager jobManager)
        {
            _jobManager = jobManager;
        }
        public async Task ExecuteAsync(Func<Task> action, JobType jobType = JobType.General)
        {
            var job = _jobManager.StartJob(jobType);
            try
            {
                await action();
            }
            finally
            {
                // The finally block finalizes the job even when the action throws or is cancelled,
                // and the exception still reaches the caller.
                _jobManager.FinalizeJob(job);
            }
        }

        /// <summary>
        /// Same as the untyped overload, but passes the action's result through to the caller.
        /// </summary>
        public async Task<T> ExecuteAsync<T>(Func<Task<T>> action, JobType jobType = JobType.General)
        {
            var job = _jobManager.StartJob(jobType);
            try
            {
                return await action();
            }
            finally
            {
                _jobManager.FinalizeJob(job);
            }
        }
    }
}
