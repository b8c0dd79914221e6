/*
 * Holds a system's key groups, combining pass-through calls to the transceiver's
 * KeyGroupsDispatcher with a list that is loaded once and edited locally. LoadKeyGroupsAsync moves
 * DownloadStatus from None through Downloading to Downloaded. Callers arriving while the status is
 * Downloading await the shared _LoadKeyGroupsTask, and ClearData cancels an active load and
 * returns the status to None. Updates and soft deletes are recorded with ApplyOperationAsync and
 * reflected in the cache. SavePendingChanges walks the tracked changes in order, sending updates
 * and deletes to the dispatcher, before clearing the tracker. SystemContext supplies the
 * installation and system IDs used for loading and deleting.
 */
using CustomExceptions.Managers.DataManager.ChangeTracker;
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.Collections;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Base.Deferred;
using System.Threading.Tasks;
using Types.Entities.Systems;
using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred
{
    public class DeferredKeyGroupsEntityContainer : DeferredCacheEntityListContainer<IKeyGroup>, IKeyGroupsEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        /// <summary>
        /// The request started by the loading call, shared with callers that arrive while it runs.
        /// </summary>
        private Task<IEntityList<IKeyGroup>> _LoadKeyGroupsTask;
        private ISystemContext _SystemContext;

        public DeferredKeyGroupsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
            _ClassFactory = classFactory;
        }
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }
        /// <summary>
        /// Created on first read and reused afterwards.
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
            get { return _SystemContext; }
            set
            {
                _SystemContext = value;
                // A context that is not an IPendingChangesIndicator, or null, leaves the indicator
                // null.
                PendingChangesIndicator = _SystemContext as IPendingChangesIndicator;
            }
        }

        /// <summary>
        /// rangeFrom and rangeTo are forwarded without checks.
        /// </summary>
        public IKeyGroupsRangeInformation GetKeyGroupsRangeBySystem(int rangeFrom, int rangeTo, ISystem system)
        {
            return Transceiver.KeyGroupsDispatcher.GetKeyGroupsRangeBySystem(rangeFrom, rangeTo, system);
        }
        public IKeyGroup GetKeyGroupByID(int idKeyGroup, ISystem system)
        {
            return Transceiver.KeyGroupsDispatcher.GetKeyGroupByID(idKeyGroup, system);
        }
        public Task<int> SetKeyGroupFieldAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.KeyGroupsDispatcher.SetKeyGroupFieldAsync(idInstallation, idSystem, idKeyGroup, recordVersion, idField, oldValue, newValue);
        }
        /// <summary>
        /// Both the old and the new type are sent with recordVersion; the int returned is the
        /// dispatcher's result.
        /// </summary>
        public Task<int> ChangeKeyGroupTypeAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, KeyGroupType oldKeyGroupType, KeyGroupType newKeyGroupType)
        {
            return Transceiver.KeyGroupsDispatcher.ChangeKeyGroupTypeAsync(idInstallation, idSystem, idKeyGroup, recordVersion, oldKeyGroupType, newKeyGroupType);
        }
        public Task<IKeyGroup> CreateKeyGroupAsync(ISystem system)
        {
            return Transceiver.KeyGroupsDispatcher.CreateKeyGroupAsync(system);
        }
        public Task<int> CreateKeyGroupsRangeAsync(int idInstallation, int idSystem, int howManyKeyGroups)
        {
            return Transceiver.KeyGroupsDispatcher.CreateKeyGroupsRangeAsync(idInstallation, idSystem, howManyKeyGroups);
        }
        /// <summary>
        /// Returns the dispatcher's int result rather than a plain Task.
        /// </summary>
        public Task<int> DeleteKeyGroupAsync(int idInstallation, int idSystem, int idKeyGroup)
        {
            return Transceiver.KeyGroupsDispatcher.DeleteKeyGroupAsync(idInstallation, idSystem, idKeyGroup);
        }
        /// <summary>
        /// A load in progress is cancelled before the status and list are reset.
        /// </summary>
        public void ClearData()
        {
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                Transceiver.KeyGroupsDispatcher.CancelLoad();
            }
            DownloadStatus = ContainerDownloadStatus.None;
            // Clears the existing list object in place.
            DataList.Clear();
        }
        public async Task LoadKeyGroupsAsync()
        {
            switch (DownloadStatus)
            {
                // Once loaded, later calls return without contacting the dispatcher.
                case ContainerDownloadStatus.Downloaded:
                    break;
                case ContainerDownloadStatus.None:
                    DownloadStatus = ContainerDownloadStatus.Downloading;
                    // If the request throws, the status goes back to None, so no later caller
                    // spins on a task that was never stored.
                    try
                    {
                        // A null SystemContext or System throws here inside the try, so the status
                        // returns to None before the exception propagates.
                        _LoadKeyGroupsTask = Transceiver.KeyGroupsDispatcher.GetAllKeyGroupsByIDSystemAsync(SystemContext.System.Installation.ID, SystemContext.System.ID);
                        // The awaited result replaces DataList entirely.
                        DataList = await _LoadKeyGroupsTask;
                    }
                    catch
                    {
                        DownloadStatus = ContainerDownloadStatus.None;
                        throw;
                    }
                    DownloadStatus = ContainerDownloadStatus.Downloaded;
                    break;
                // Waits on the stored request instead of starting another one.
                case ContainerDownloadStatus.Downloading:
                    while (_LoadKeyGroupsTask == null) { }
                    await _LoadKeyGroupsTask;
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
            if (DownloadStatus == ContainerDownloadStatus.None)
            {
                await this.LoadKeyGroupsAsync();
            }
            // After the awaited load above the status is Downloaded, so this branch only runs when
            // another caller's load is in progress.
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                while (_LoadKeyGroupsTask == null) { }
                await _LoadKeyGroupsTask;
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
            // Count is taken once, so the loop walks exactly the changes pending at this point.
            var changes = ChangeTracker.GetPendingChanges();
            int numChanges = changes.Count;
            for (int ii = 0; ii < numChanges; ii++)
            {
                int id = changes[ii].ID;
                ChangeTrackerOperation operation = changes[ii].Operation;
                IKeyGroup keyGroup = null;
                switch (operation)
                {
                    case ChangeTrackerOperation.Add:
                        keyGroup = DataList.GetByID(id);
                        break;
                    case ChangeTrackerOperation.Update:
                        // The key group sent is the one currently in DataList for that ID, so it
                        // carries the latest local edits.
                        keyGroup = DataList.GetByID(id);
                        await Transceiver.KeyGroupsDispatcher.UpdateKeyGroupAsync(keyGroup);
                        break;
                    case ChangeTrackerOperation.Delete:
                        // Delete needs only the ID plus the context's installation and system IDs.
                        await Transceiver.KeyGroupsDispatcher.DeleteKeyGroupAsync(SystemContext.System.Installation.ID, SystemContext.System.ID, id);
                        break;
                    default:
                        // An unknown operation throws mid-loop; changes already sent stay tracked
                        // because the clear below is skipped.
                        throw new ChangeTrackerOperationNotValidException(operation, GetType());
                }
            }
            // Runs only after the loop completes without an exception.
            ChangeTracker.Clear();
        }

        public async Task UpdateKeyGroupAsync(IKeyGroup keyGroup)
        {
            // The Update is tracked before the cache is refreshed with the passed group and the
            // DataList entry under the same ID.
            await ApplyOperationAsync(ChangeTrackerOperation.Update, keyGroup);
            UpdateRecordCache(keyGroup, DataList.GetByID(keyGroup.ID));
        }
        public async Task SetKeyGroupAsDeletedAsync(IKeyGroup keyGroup)
        {
            // Soft delete: the flag is set and an Update is tracked, so saving sends
            // UpdateKeyGroupAsync.
            keyGroup.Deleted = true;
            await ApplyOperationAsync(ChangeTrackerOperation.Update, keyGroup);
            UpdateRecordCache(keyGroup, DataList.GetByID(keyGroup.ID));
        }
        public async Task SetKeyGroupAsNotDeletedAsync(IKeyGroup keyGroup)
        {
            // Reverses the soft delete, again as a tracked Update.
            keyGroup.Deleted = false;
            await ApplyOperationAsync(ChangeTrackerOperation.Update, keyGroup);
            UpdateRecordCache(keyGroup, DataList.GetByID(keyGroup.ID));
        }
    }
}
