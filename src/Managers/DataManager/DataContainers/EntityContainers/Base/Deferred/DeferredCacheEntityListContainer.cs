using System;
using System.Threading.Tasks;
using CustomExceptions.Managers.DataManager.ChangeTracker;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.Entities.Base;
using Managers.DataManager.DataContainers.EntityContainers.DeferredChangeTrackers;
using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.Base.Deferred
{
    /// <summary>
    /// Base of the entity containers that cache one system's entities in DataList and send the
    /// tracked changes to the server only when the system is saved.
    /// </summary>
    public abstract class DeferredCacheEntityListContainer<TEntity>
        where TEntity : IEntitySimpleIdentifiable, ICopyableEntity<TEntity>
    {
        protected DeferredCacheEntityListContainer(IClassFactory classFactory)
        {
            DataList = classFactory.Entities.GenerateEntityList<TEntity>();
            ChangeTracker = new DeferredChangeTracker(typeof(TEntity));
        }

        public IEntityList<TEntity> DataList { get; protected set; }

        protected ContainerDownloadStatus DownloadStatus { get; set; }

        protected DeferredChangeTracker ChangeTracker { get; }

        /// <summary>
        /// Told that the system has unsaved changes; null when the system context is no indicator.
        /// </summary>
        protected IPendingChangesIndicator PendingChangesIndicator { get; set; }

        /// <summary>
        /// Records the change for the next save and marks the system as having pending changes.
        /// </summary>
        protected Task ApplyOperationAsync(ChangeTrackerOperation operation, TEntity entity)
        {
            ChangeTracker.TrackChange(entity.ID, operation);
            if (PendingChangesIndicator != null)
            {
                PendingChangesIndicator.PendingChanges = true;
            }
            return Task.FromResult(0);
        }

        private Task<IEntityList<TEntity>> _LoadTask;

        /// <summary>
        /// Fetches DataList once: a caller arriving while the fetch runs awaits the same task, and
        /// a loaded list is kept until the status is reset to None. If the fetch throws, the
        /// status goes back to None so the next call fetches again.
        /// </summary>
        protected async Task LoadDataListAsync(Func<Task<IEntityList<TEntity>>> fetch)
        {
            if (DownloadStatus == ContainerDownloadStatus.None)
            {
                DownloadStatus = ContainerDownloadStatus.Downloading;
                try
                {
                    _LoadTask = fetch();
                    DataList = await _LoadTask;
                }
                catch
                {
                    DownloadStatus = ContainerDownloadStatus.None;
                    throw;
                }
                DownloadStatus = ContainerDownloadStatus.Downloaded;
            }
            else if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                await _LoadTask;
            }
        }

        /// <summary>
        /// Sends the tracked changes in order, then clears the tracker. Adds and updates send the
        /// cached entity; a delete sends only its ID. If a call throws, the tracker is kept.
        /// </summary>
        protected async Task SaveTrackedChangesAsync(Func<TEntity, Task> add, Func<TEntity, Task> update, Func<int, Task> delete)
        {
            foreach (PendingChangeInfo change in ChangeTracker.GetPendingChanges())
            {
                switch (change.Operation)
                {
                    case ChangeTrackerOperation.Add:
                        await add(DataList.GetByID(change.ID));
                        break;
                    case ChangeTrackerOperation.Update:
                        await update(DataList.GetByID(change.ID));
                        break;
                    case ChangeTrackerOperation.Delete:
                        await delete(change.ID);
                        break;
                    default:
                        throw new ChangeTrackerOperationNotValidException(change.Operation, GetType());
                }
            }
            ChangeTracker.Clear();
        }

        protected void AddRecordToCache(TEntity entity)
        {
            DataList.Add(entity);
        }

        /// <summary>
        /// Copies the new values onto the cached record, so views bound to it keep their object.
        /// </summary>
        protected void UpdateRecordCache(TEntity entity, TEntity cachedEntity)
        {
            if (!ReferenceEquals(entity, cachedEntity))
            {
                entity.CopyTo(cachedEntity);
            }
        }

        protected void DeleteRecordFromCache(TEntity entity)
        {
            TEntity cachedEntity = DataList.TryToGetByID(entity.ID);
            if (cachedEntity != null)
            {
                DataList.Remove(cachedEntity);
            }
        }
    }
}
