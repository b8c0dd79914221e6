/*
 * Keeps track of running jobs in three concurrent dictionaries: all jobs by ID, jobs grouped by
 * type, and the start sequence number of each job. Starting a job creates it, gives it the next
 * sequence number and adds it to all three. Finalizing removes it from all three. The "last"
 * lookups sort a set of jobs by sequence number to find the one started most recently. Each add,
 * remove or clear posts a collection-changed event and a Count property-changed event to the
 * synchronization context captured at construction.
 */
namespace JobManager
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using Interfaces.Managers;
    using Types.General;

    public class JobManager : IJobManager, INotifyCollectionChanged, INotifyPropertyChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The main store, keyed by job ID; Count and the ID lookups read it.
        /// </summary>
        private ConcurrentDictionary<Guid, IJob> _Dict;
        /// <summary>
        /// Per-type buckets are created on first use in StartJob and are removed only by Clear, so
        /// a type whose jobs have all finished keeps an empty bucket.
        /// </summary>
        private ConcurrentDictionary<JobType, ConcurrentDictionary<Guid, IJob>> _DictByType;
        private readonly SynchronizationContext _Context;
        /// <summary>
        /// Maps each live job ID to the sequence number it got when it started; this is the only
        /// ordering the "last" lookups use.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, long> _Order;
        /// <summary>
        /// Raised with Interlocked.Increment, so concurrent starts get distinct, increasing
        /// numbers: the first job gets 1, the next gets 2.
        /// </summary>
        private long _Sequence;

        public JobManager()
        {
            // If no context is current, AsyncOperationManager supplies a default one, so _Context
            // is never null.
            _Context = AsyncOperationManager.SynchronizationContext;
            _Dict = new ConcurrentDictionary<Guid, IJob>();
            _DictByType = new ConcurrentDictionary<JobType, ConcurrentDictionary<Guid, IJob>>();
            _Order = new ConcurrentDictionary<Guid, long>();
        }

        public int Count
        {
            get
            {
                return _Dict.Keys.Count;
            }
        }

        public bool ExistJobByType(JobType jobType)
        {
            ConcurrentDictionary<Guid, IJob> dictValue;
            _DictByType.TryGetValue(jobType, out dictValue);

            // A missing bucket means the type was never started; an empty bucket means all its
            // jobs have been finalized. Both count as "no job".
            if (dictValue == null)
            {
                return false;
            }

            if (dictValue.Keys.Count == 0)
            {
                return false;
            }

            return true;
        }

        public int CountByType(JobType jobType)
        {
            ConcurrentDictionary<Guid, IJob> dictValue;
            _DictByType.TryGetValue(jobType, out dictValue);

            if(dictValue == null)
            {
                return 0;
            }

            return dictValue.Keys.Count;
        }

        public void TryGetJobListByType(JobType jobType, out List<IJob> list)
        {
            ConcurrentDictionary<Guid, IJob> dictValue;
            _DictByType.TryGetValue(jobType, out dictValue);

            // Callers get null for a type never started and an empty list for a type whose jobs
            // are all finalized.
            if (dictValue == null)
            {
                list = null;
                return;
            }

            list = new List<IJob>();
            // The list is a snapshot and does not change when jobs are later added or removed.
            list.AddRange(dictValue.Values.ToList());
        }

        public IJob StartJob(JobType jobType)
        {
            ConcurrentDictionary<Guid, IJob> dictValue;
            var job = new Job(jobType);
            _Order[job.ID] = Interlocked.Increment(ref _Sequence);
            _Dict.AddOrUpdate(job.ID, job, (existingKey, existingValue) => job);
            dictValue = _DictByType.GetOrAdd(jobType, key => new ConcurrentDictionary<Guid, IJob>());

            dictValue.AddOrUpdate(job.ID, job, (existingKey, existingValue) => job);
            this.NotifyObserversOfChange(NotifyCollectionChangedAction.Add, job);
            
            return job;
        }

        public void FinalizeJob(IJob job)
        {
            IJob oldValue;
            ConcurrentDictionary<Guid, IJob> dictValue;

            // A job whose type has no bucket is left in _Dict and _Order, and no event is raised.
            _DictByType.TryGetValue(job.Type, out dictValue);
            if(dictValue == null)
            {
                return;
            }

            _Dict.TryRemove(job.ID, out oldValue);
            dictValue.TryRemove(job.ID, out oldValue);
            long order;
            _Order.TryRemove(job.ID, out order);
            this.NotifyObserversOfChange(NotifyCollectionChangedAction.Remove, job);
        }

        public void TryGetJobByID(Guid id, out IJob job)
        {
            IJob value;
            _Dict.TryGetValue(id, out value);

            if(value == null)
            {
                job = null;
                return;
            }

            job = value;
        }

        public void TryGetLastJob(out IJob job)
        {
            IJob value = this.LastStarted(_Dict.Values);
            if (value == null)
            {
                job = null;
                return;
            }

            job = value;
        }

        public void TryGetLastJobByType(JobType jobType, out IJob job)
        {
            ConcurrentDictionary<Guid, IJob> dictValue;
            _DictByType.TryGetValue(jobType, out dictValue);
            
            if(dictValue == null)
            {
                job = null;
                return;
            }

            IJob value = this.LastStarted(dictValue.Values);
            if (value == null)
            {
                job = null;
                return;
            }

            job = value;
        }

        /// <summary>
        /// Finalizes the most recently started job of this type. It does nothing if the type has no
        /// bucket or the bucket is empty.
        /// </summary>
        public void FinalizeLastJobByType(JobType jobType)
        {
            IJob job;
            ConcurrentDictionary<Guid, IJob> dictValue;

            _DictByType.TryGetValue(jobType, out dictValue);
            if (dictValue == null)
            {
                job = null;
                return;
            }

            IJob value = this.LastStarted(dictValue.Values);
            if (value == null)
            {
                job = null;
                return;
            }

            job = value;

            this.FinalizeJob(job);
        }

        private IJob LastStarted(IEnumerable<IJob> jobs)
        {
            long order;
            // Jobs with no recorded sequence sort as 0, ahead of every started job. With sequences
            // 3, 7 and 5, the job with 7 is returned. An empty set gives null.
            return jobs.OrderBy(j => _Order.TryGetValue(j.ID, out order) ? order : 0L).LastOrDefault();
        }

        public void Clear()
        {
            _Dict.Clear();
            _DictByType.Clear();
            _Order.Clear();
            // A Reset event carries no item, so null is passed for the job.
            this.NotifyObserversOfChange(NotifyCollectionChangedAction.Reset, null);
        }

        private void NotifyObserversOfChange(NotifyCollectionChangedAction notifyAction, IJob job)
        {
            // The handlers are copied now, so the posted callback uses the subscribers present at
            // the time of the change.
            var collectionHandler = this.CollectionChanged;
            var propertyHandler = this.PropertyChanged;
            if (collectionHandler != null || propertyHandler != null)
            {
                // The event is delivered asynchronously, so the collection may have changed again
                // before the handlers run.
                _Context.Post(s =>
                {
                    if (collectionHandler != null)
                    {
                        collectionHandler(this, new NotifyCollectionChangedEventArgs(notifyAction, job));
                    }
                    if (propertyHandler != null)
                    {
                        // Count is the only property reported, because it is the only one that
                        // adds, removes and clears change.
                        propertyHandler(this, new PropertyChangedEventArgs("Count"));
                    }
                }, null);
            }
        }
    }
}
