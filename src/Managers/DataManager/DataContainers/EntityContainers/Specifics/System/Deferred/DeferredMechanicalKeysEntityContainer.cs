/*
 * Holds the mechanical keys of one system, downloading them once through a lazily created
 * transceiver and sending tracked edits back through the same dispatcher. SystemContext must be
 * set before loading or saving, because its installation and system IDs address every dispatcher
 * call. DownloadStatus moves from None to Downloading to Downloaded. Callers that arrive during a
 * download await the one shared load task instead of starting a second one. ClearData returns the
 * container to None so the next load downloads again, and SavePendingChanges replays the change
 * tracker's entries as create, update and delete calls.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Interfaces.ClassFactory;
using Managers.DataManager.DataContainers.EntityContainers.Base.Deferred;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.Services;
using Interfaces.Collections;
using Interfaces.Communication;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Base;
using CustomExceptions.Managers.DataManager.ChangeTracker;
using Types.EntityContainers;
using Managers.DataManager.DataContainers.EntityContainers.DeferredChangeTrackers;
namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred
{
    public class DeferredMechanicalKeysEntityContainer : DeferredCacheEntityListContainer<IMechanicalKey>, IMechanicalKeysEntityContainer
    {
        #region Fields
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        /// <summary>
        /// Shared by concurrent loaders. It is assigned only after the status has already become
        /// Downloading, so waiting callers must check it for null before awaiting.
        /// </summary>
        private Task<IEntityList<IMechanicalKey>> _LoadMechanicalKeysTask;
        private ISystemContext _SystemContext;
        #endregion
        #region Constructors
        public DeferredMechanicalKeysEntityContainer(IClassFactory classFactory)
            : base(classFactory)
        {
            _ClassFactory = classFactory;
        }
        #endregion
        #region Child objects
        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }
        /// <summary>
        /// Created on first access and reused, so every load, cancel and save goes through the same
        /// dispatcher instance.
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
            // The context also serves as the pending-changes indicator; a context that does not
            // implement IPendingChangesIndicator leaves the indicator null.
            set
            {
                _SystemContext = value;
                this.PendingChangesIndicator = _SystemContext as IPendingChangesIndicator;
            } 
        }
        #endregion
        #region IMechanicalKeysEntityContainer
        #region Data Containment Management
        /// <summary>
        /// Resets the status to None as well as emptying the list, so a later
        /// LoadMechanicalKeysAsync or CheckDataIsLoaded downloads afresh.
        /// </summary>
        public void ClearData()
        {
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                //This will cancel the Download.
                Transceiver.MechanicalKeysDispatcher.CancelLoad();
            }
            DownloadStatus = ContainerDownloadStatus.None;
            DataList.Clear();
        }
        public async Task LoadMechanicalKeysAsync()
        {
            // A second call made after a completed download returns at once without contacting the
            // dispatcher.
            switch (DownloadStatus)
            {
                case ContainerDownloadStatus.Downloaded:
                    return;
                case ContainerDownloadStatus.None:
                    // Taken before the status changes: without a dispatcher the container stays
                    // unloaded, and clearing it has no load to cancel.
                    var dispatcher = Transceiver.MechanicalKeysDispatcher;
                    DownloadStatus = ContainerDownloadStatus.Downloading;
                    _LoadMechanicalKeysTask = dispatcher.GetAllMechanicalKeysByIDSystemAsync(SystemContext.System.Installation.ID, SystemContext.System.ID);
                    DataList = await _LoadMechanicalKeysTask;
                    DownloadStatus = ContainerDownloadStatus.Downloaded;
                    break;
                // Another caller started the download. This loop spins until that caller has
                // stored its task, then awaits the same task; only the first caller assigns
                // DataList and sets the status to Downloaded.
                case ContainerDownloadStatus.Downloading:
                    do
                    {
                    } while (_LoadMechanicalKeysTask == null);
                    await _LoadMechanicalKeysTask;
                    return;
            }
        }
        /// <summary>
        /// When the status is None on entry, the first call runs the whole load, so the status is
        /// Downloaded afterwards and the second check is skipped. The second check therefore only
        /// acts when a download was already running on entry.
        /// </summary>
        public async Task CheckDataIsLoaded()
        {
            if (DownloadStatus == ContainerDownloadStatus.None)
            {
                await LoadMechanicalKeysAsync();
            }
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                do
                {
                } while (_LoadMechanicalKeysTask == null);
                await _LoadMechanicalKeysTask;
            }
        }
        #endregion
        #region Pending Changes Management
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
            // Changes are sent one at a time, in the tracker's order, each awaited before the
            // next. The tracker is cleared only once every call has finished, so an exception
            // leaves all entries in the tracker, including those already sent.
            List<PendingChangeInfo> changes = ChangeTracker.GetPendingChanges();
            for (int numChanges = changes.Count, ii = 0; ii < numChanges; ii++)
            {
                int ID = changes[ii].ID;
                ChangeTrackerOperation operation = changes[ii].Operation;
                IMechanicalKey mechanicalKey = null;
                switch (operation)
                {
                    case ChangeTrackerOperation.Add:
                        // Add and Update send the entity currently held in DataList under the
                        // tracked ID.
                        mechanicalKey = DataList.GetByID(ID);
                        await Transceiver.MechanicalKeysDispatcher.CreateMechanicalKeyAsync(mechanicalKey);
                        break;
                    case ChangeTrackerOperation.Update:
                        mechanicalKey = DataList.GetByID(ID);
                        await Transceiver.MechanicalKeysDispatcher.UpdateMechanicalKeyAsync(mechanicalKey);
                        break;
                    case ChangeTrackerOperation.Delete:
                        // Delete sends only the installation, system and key IDs and does not read
                        // DataList.
                        await Transceiver.MechanicalKeysDispatcher.DeleteMechanicalKeyAsync(SystemContext.System.Installation.ID, SystemContext.System.ID, ID);
                        break;
                    default:
                        throw new ChangeTrackerOperationNotValidException(operation, this.GetType(), null);
                }
            }
            ChangeTracker.Clear();
        }
        public async Task SetKeyAsNotDeletedAsync(IMechanicalKey mechanicalKey)
        {
            // The flag is changed on the passed instance first, so the update recorded next
            // already carries Deleted set to false. The cache is then updated from that instance
            // and the entry DataList holds under its ID.
            mechanicalKey.Deleted = false;
            await ApplyOperationAsync(ChangeTrackerOperation.Update, mechanicalKey);
            UpdateRecordCache(mechanicalKey, DataList.GetByID(mechanicalKey.ID));
        }
        #endregion
        #endregion
    }
}
