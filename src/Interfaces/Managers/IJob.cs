using Types.General;
using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Wrapper that describes the JobManager.
    /// </summary>
    public interface IJob : IDisposable
    {
        /// <summary>
        /// Return jobID
        /// </summary>
        Guid ID { get; }

        /// <summary>
        /// Return job type
        /// </summary>
        JobType Type { get; }
    }
}
