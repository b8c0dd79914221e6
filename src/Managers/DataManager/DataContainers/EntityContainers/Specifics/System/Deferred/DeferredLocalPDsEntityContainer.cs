/*
 * Holds a system's local PDs: the list is loaded once from the transceiver's LocalPDsDispatcher
 * and then edited locally through the base class's change tracker and cache helpers.
 * LoadLocalPDsAsync, CheckDataIsLoaded and ClearData share DownloadStatus and _LoadLocalPDsTask,
 * so a load runs once and later callers await it. Creating, updating, deleting and soft deleting
 * are tracked as Add, Update or Delete. SavePendingChanges replays these in order against the
 * dispatcher and then clears the tracker. SystemContext must be set before loading or saving,
 * since both read its installation and system IDs.
 */
using CustomExceptions.Managers.DataManager.ChangeTracker;
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.Collections;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Base.Deferred;
using System.Threading.Tasks;
using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred
{
    public class DeferredLocalPDsEntityContainer : DeferredCacheEntityListContainer<ILocalPD>, ILocalPDsEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        /// <summary>
        /// The running or finished load request that waiting callers await.
        /// </summary>
        private Task<IEntityList<ILocalPD>> _LoadLocalPDsTask;
        private ISystemContext _SystemContext;

        public DeferredLocalPDsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
            _ClassFactory = classFactory;
        }
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }
        /// <summary>
        /// Built from the factory on first read and reused afterwards.
        /// </summary>
        private ITransceiver Transceiver
        {
            get
            {
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }
                return _Transceiver;
            }
        }
        public ISystemContext SystemContext
        {
            get
            {
                return _SystemContext;
            }
            set
            {
                _SystemContext = value;
                // A context that is not an IPendingChangesIndicator, or null, leaves the indicator
                // null.
                PendingChangesIndicator = _SystemContext as IPendingChangesIndicator;
            }
        }
        /// <summary>
        /// Cancels an active load through the dispatcher, then resets the status to None and
        /// empties the list in place, so the next load fetches again.
        /// </summary>
        public void ClearData()
        {
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                Transceiver.LocalPDsDispatcher.CancelLoad();
            }
            DownloadStatus = ContainerDownloadStatus.None;
            DataList.Clear();
        }
        public async Task LoadLocalPDsAsync()
        {
            switch (DownloadStatus)
            {
                // After a completed load, repeated calls return without a new request.
                case ContainerDownloadStatus.Downloaded:
                    break;
                case ContainerDownloadStatus.None:
                    // The dispatcher is taken first, so a transceiver without one leaves the status
                    // as it was. Status is set before the task is assigned; concurrent callers spin
                    // until the task exists and then await it.
                    var dispatcher = Transceiver.LocalPDsDispatcher;
                    DownloadStatus = ContainerDownloadStatus.Downloading;
                    // The installation and system IDs are read from SystemContext.System.
                    _LoadLocalPDsTask = dispatcher.GetAllLocalPDsByIDSystemAsync(SystemContext.System.Installation.ID, SystemContext.System.ID);
                    // The fetched list replaces DataList as a whole.
                    DataList = await _LoadLocalPDsTask;
                    DownloadStatus = ContainerDownloadStatus.Downloaded;
                    break;
                case ContainerDownloadStatus.Downloading:
                    while (_LoadLocalPDsTask == null) { }
                    await _LoadLocalPDsTask;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The returned task ends when the data is loaded; a failed load faults it.
        /// </summary>
        public async Task CheckDataIsLoaded()
        {
            // From None the awaited load ends Downloaded, so the second check matters only when
            // another caller's load is already running.
            if (DownloadStatus == ContainerDownloadStatus.None)
            {
                await this.LoadLocalPDsAsync();
            }
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                while (_LoadLocalPDsTask == null) { }
                await _LoadLocalPDsTask;
            }
        }
        public bool AreTherePendingChanges()
        {
            return ChangeTracker.AreTherePendingChanges();
        }
        public async Task SavePendingChanges()
        {
            if (!AreTherePendingChanges())
            {
                return;
            }
            var changes = ChangeTracker.GetPendingChanges();
            // Count is read once, so only the changes pending at this point are sent.
            int numChanges = changes.Count;
            for (int ii = 0; ii < numChanges; ii++)
            {
                int id = changes[ii].ID;
                ChangeTrackerOperation operation = changes[ii].Operation;
                ILocalPD localPD = null;
                switch (operation)
                {
                    case ChangeTrackerOperation.Add:
                        // Add and Update send the object currently in DataList under that ID, so
                        // the latest local state reaches the dispatcher.
                        localPD = DataList.GetByID(id);
                        await Transceiver.LocalPDsDispatcher.CreateLocalPDAsync(localPD);
                        break;
                    case ChangeTrackerOperation.Update:
                        localPD = DataList.GetByID(id);
                        await Transceiver.LocalPDsDispatcher.UpdateLocalPDAsync(localPD);
                        break;
                    case ChangeTrackerOperation.Delete:
                        // Delete sends only the ID with the context's installation and system IDs.
                        await Transceiver.LocalPDsDispatcher.DeleteLocalPDAsync(SystemContext.System.Installation.ID, SystemContext.System.ID, id);
                        break;
                    default:
                        // An unknown operation throws mid-loop; earlier changes are already sent
                        // but stay tracked, because the clear is skipped.
                        throw new ChangeTrackerOperationNotValidException(operation, GetType());
                }
            }
            // Runs only when every change was sent without an exception.
            ChangeTracker.Clear();
        }

        public async Task UpdateLocalPDAsync(ILocalPD localPD)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Update, localPD);
            UpdateRecordCache(localPD, DataList.GetByID(localPD.ID));
        }
        public async Task CreateLocalPDAsync(ILocalPD localPD)
        {
            // Tracks an Add and then caches the object; SavePendingChanges later sends it with
            // CreateLocalPDAsync.
            await ApplyOperationAsync(ChangeTrackerOperation.Add, localPD);
            AddRecordToCache(localPD);
        }
        public async Task DeleteLocalPDAsync(ILocalPD localPD)
        {
            // Hard delete: tracked as Delete and removed from the cache, so saving calls
            // DeleteLocalPDAsync with only the ID. SetLocalPDAsDeletedAsync instead keeps the
            // record and tracks an Update.
            await ApplyOperationAsync(ChangeTrackerOperation.Delete, localPD);
            DeleteRecordFromCache(localPD);
        }
        public async Task SetLocalPDAsDeletedAsync(ILocalPD localPD)
        {
            // Soft delete: sets the flag and tracks an Update, so the record stays in the cache.
            localPD.Deleted = true;
            await ApplyOperationAsync(ChangeTrackerOperation.Update, localPD);
            UpdateRecordCache(localPD, DataList.GetByID(localPD.ID));
        }
        public async Task SetLocalPDAsNotDeletedAsync(ILocalPD localPD)
        {
            // Reverses the soft delete, again as a tracked Update.
            localPD.Deleted = false;
            await ApplyOperationAsync(ChangeTrackerOperation.Update, localPD);
            UpdateRecordCache(localPD, DataList.GetByID(localPD.ID));
        }
    }
}
