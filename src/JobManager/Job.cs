/*
 * Represents one unit of work with a kind and a new random identifier. Disposing it hands it back
 * to the job manager reached through the shared static class factory, so that factory must be set
 * before any job is disposed.
 */
using Interfaces.ClassFactory;
using Interfaces.Managers;
using System;
using Types.General;

namespace JobManager
{
    public class Job : IJob
    {
        /// <summary>
        /// One factory is shared by all jobs, not held per instance.
        /// </summary>
        private static IClassFactory _ClassFactory;
        private JobType _Type;
        private Guid _ID;
        private bool _Disposed;

        public Job(JobType type)
        {
            _Type = type;
            _ID = Guid.NewGuid();
        }

        public static IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
            set { _ClassFactory = value; }
        }

        public Guid ID
        {
            get { return _ID; }
        }

        public JobType Type
        {
            get { return _Type; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls report the job to the manager only once.
            if (!_Disposed)
            {
                if (disposing)
                {
                    ClassFactory.Managers.JobManager().FinalizeJob(this);
                }
                _Disposed = true;
            }
        }
    }
}
