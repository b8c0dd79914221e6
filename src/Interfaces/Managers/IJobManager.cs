using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Types.General;

namespace Interfaces.Managers
{
    /// <summary>
    /// Wrapper that describes the JobManager.
    /// </summary>
    public interface IJobManager : INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Count number of jobs
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Get the number of jobs by <paramref name="jobType"/>
        /// </summary>
        /// <param name="jobType"></param>
        /// <returns></returns>
        int CountByType(JobType jobType);

        /// <summary>
        /// Check if exits list by <paramref name="jobType"/>
        /// </summary>
        /// <param name="jobType"></param>
        /// <returns></returns>
        bool ExistJobByType(JobType jobType);

        /// <summary>
        /// Get the list defined by <paramref name="jobType"/>
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <param name="list"></param>
        /// <returns></returns>
        void TryGetJobListByType(JobType jobType, out List<IJob> list);

        /// <summary>
        /// Add a job to manager by <paramref name="jobType"/>
        /// </summary>
        /// <param name="jobType"></param>
        /// <returns></returns>
        IJob StartJob(JobType jobType);

        /// <summary>
        /// Finalize a job added before
        /// </summary>
        /// <param name="job"></param>
        void FinalizeJob(IJob job);

        /// <summary>
        /// Finalize the Latest added item by <paramref name="jobType"/>
        /// </summary>
        /// <param name="jobType"></param>
        void FinalizeLastJobByType(JobType jobType);

        /// <summary>
        /// Try to Get the job define by ID
        /// </summary>
        void TryGetJobByID(Guid id, out IJob job);

        /// <summary>
        /// Try ot get the latest added item in the manager
        /// </summary>
        void TryGetLastJob(out IJob job);

        /// <summary>
        /// Try ot get the latest added item by <paramref name="jobType"/>
        /// </summary>
        void TryGetLastJobByType(JobType jobType, out IJob job);

        /// <summary>
        /// Removes every job, of any type. The manager raises collection and property change
        /// notifications, so views bound to it can react to jobs being added or removed. The TryGet
        /// methods return their result through out parameters instead of a bool, so callers must
        /// check the out value, which may be null when no matching job exists.
        /// </summary>
        void Clear();
    }
}
