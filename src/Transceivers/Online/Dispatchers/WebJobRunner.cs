using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Managers;
using TransceiverUtils.Exceptions;
using Types.General;
using Utilities;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Runs a web service call. A fault that the transceiver exception handling takes care of (an
    /// expired access token is refreshed there) repeats the call while the retry counter allows;
    /// when it runs out, the default value is returned. Any other error is thrown mapped to the
    /// application's exceptions. With a job type, the call runs as a job of the job manager.
    /// </summary>
    public class WebJobRunner
    {
        private readonly IJobManager _jobManager;

        public WebJobRunner(IJobManager jobManager)
        {
            _jobManager = jobManager;
        }

        /// <param name="retry">false: a handled fault ends the run with the default value.</param>
        /// <param name="handleExceptions">false: every exception of the call is thrown as it is.</param>
        public T RunWithTokenRefresh<T>(Func<T> call, T defaultValue = default(T), JobType? jobType = null, bool retry = true, bool handleExceptions = true)
        {
            IJob job = jobType.HasValue ? _jobManager.StartJob(jobType.Value) : null;
            try
            {
                var wsCaller = new WebServiceCaller();
                do
                {
                    try
                    {
                        return call();
                    }
                    catch (Exception e) when (handleExceptions)
                    {
                        if (!TransceiverExceptionUtils.IsTransceiverExceptionHandled(e, wsCaller))
                        {
                            throw;
                        }
                    }
                }
                while (retry && wsCaller.Try());
                return defaultValue;
            }
            finally
            {
                if (job != null)
                {
                    _jobManager.FinalizeJob(job);
                }
            }
        }

        public Task<T> RunWithTokenRefreshAsync<T>(Func<T> call, T defaultValue = default(T))
        {
            return Task.Run(() => RunWithTokenRefresh(call, defaultValue));
        }

        /// <summary>
        /// A list call; a null answer of the service gives the default list too.
        /// </summary>
        public Task<IReadOnlyList<T>> RunWithTokenRefreshAsync<T>(Func<IReadOnlyList<T>> call, IReadOnlyList<T> defaultValue)
        {
            return Task.Run(() => RunWithTokenRefresh(call, defaultValue) ?? defaultValue);
        }
    }
}
