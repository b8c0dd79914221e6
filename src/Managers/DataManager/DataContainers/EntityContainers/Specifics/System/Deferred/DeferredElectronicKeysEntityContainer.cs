/*
 * Holds a system's electronic keys: some calls forward straight to the transceiver's
 * ElectronicKeysDispatcher, while the list itself is loaded once and edited locally through a
 * change tracker. LoadElectronicKeysAsync and CheckDataIsLoaded move DownloadStatus from None
 * through Downloading to Downloaded, and they share _LoadElectronicKeysTask so callers arriving
 * mid-load wait on the same request. ClearData sends the status back to None. Local edits go
 * through the base class's ApplyOperationAsync and cache helpers. SavePendingChanges later replays
 * each tracked Add, Update or Delete against the dispatcher in tracker order before clearing the
 * tracker.
 */
using CustomExceptions.Managers.DataManager.ChangeTracker;
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.Collections;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Programming;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Base.Deferred;
using Optional;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.EntityContainers;
using Types.Programming;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred
{
    public class DeferredElectronicKeysEntityContainer : DeferredCacheEntityListContainer<IElectronicKey>, IElectronicKeysEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        /// <summary>
        /// The request started by the loading call; it stays assigned after the load ends and is
        /// what waiting callers await.
        /// </summary>
        private Task<IEntityList<IElectronicKey>> _LoadElectronicKeysTask;
        private ISystemContext _SystemContext;
        private IMessageManager _MessageManager;

        public DeferredElectronicKeysEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
            _ClassFactory = classFactory;
        }
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }
        /// <summary>
        /// Built on first read and reused, so every dispatcher call below goes through one
        /// transceiver instance.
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
        /// Resolved lazily from the class factory; UpdateElectronicKeyAsync uses it to send its
        /// update message.
        /// </summary>
        public IMessageManager MessageManager
        {
            get
            {
                if (_MessageManager == null)
                {
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }
                return _MessageManager;
            }
        }

        public IElectronicKey GetElectronicKeyByID(int idElectronicKey, ISystem system)
        {
            return Transceiver.ElectronicKeysDispatcher.GetElectronicKeyByID(idElectronicKey, system);
        }
        public Task<int> SetElectronicKeyFieldAsync(int idInstallation, int idSystem, int idElectronicKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.ElectronicKeysDispatcher.SetElectronicKeyFieldAsync(idInstallation, idSystem, idElectronicKey, recordVersion, idField, oldValue, newValue);
        }
        public Task<IElectronicKey> CreateNewCLIQGOElectronicKeyAsync(ISystem system)
        {
            return Transceiver.ElectronicKeysDispatcher.CreateNewCLIQGOElectronicKeyAsync(system);
        }
        public Task<IElectronicKey> CreateNewElectronicKeyAsync(int idGroup, ISystem system)
        {
            return Transceiver.ElectronicKeysDispatcher.CreateNewElectronicKeyAsync(idGroup, system);
        }
        public Task<int> CreateElectronicKeysRangeAsync(int idInstallation, int idSystem, int idGroup, int howManyElectronickeys, bool isCliqConnect)
        {
            return Transceiver.ElectronicKeysDispatcher.CreateElectronicKeysRangeAsync(idInstallation, idSystem, idGroup, howManyElectronickeys, isCliqConnect);
        }
        public Task DeleteElectronicKeyAsync(int idInstallation, int idSystem, int idElectronicKey)
        {
            return Transceiver.ElectronicKeysDispatcher.DeleteElectronicKeyAsync(idInstallation, idSystem, idElectronicKey);
        }
        /// <summary>
        /// reprogramKey and removeFullAccessForDynamicKeys are forwarded unchanged together with
        /// the system.
        /// </summary>
        public Task<IElectronicKeyProgrammingResult> ProgramElectronicKeyAsync(int idElectronicKey, Option<string> marking, bool reprogramKey, bool removeFullAccessForDynamicKeys, ISystem system)
        {
            return Transceiver.ElectronicKeysDispatcher.ProgramElectronicKeyAsync(idElectronicKey, marking, reprogramKey, removeFullAccessForDynamicKeys, system);
        }
        /// <summary>
        /// Results come back as a SortedSet, so their order is the one defined for
        /// ProgrammingElectronicKey.
        /// </summary>
        public Task<SortedSet<ProgrammingElectronicKey>> GetElectronicKeysToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Transceiver.ElectronicKeysDispatcher.GetElectronicKeysToProgramAsync(idInstallation, idSystem, orderExternalId);
        }
        /// <summary>
        /// Resets the container so the next load fetches again from the server. A load in progress
        /// is cancelled first.
        /// </summary>
        public void ClearData()
        {
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                Transceiver.ElectronicKeysDispatcher.CancelLoad();
            }
            DownloadStatus = ContainerDownloadStatus.None;
            // Empties the current list object in place rather than replacing it.
            DataList.Clear();
        }
        public async Task LoadElectronicKeysAsync()
        {
            switch (DownloadStatus)
            {
                // After a successful load, repeated calls return at once without a new request.
                case ContainerDownloadStatus.Downloaded:
                    break;
                case ContainerDownloadStatus.None:
                    DownloadStatus = ContainerDownloadStatus.Downloading;
                    // If the request throws, the status goes back to None so the next call fetches
                    // again.
                    try
                    {
                        // The installation and system IDs come from SystemContext; a null context
                        // or system throws here, inside the try, so the status is reset to None.
                        _LoadElectronicKeysTask = Transceiver.ElectronicKeysDispatcher.GetAllElectronicKeysByIDSystemAsync(SystemContext.System.Installation.ID, SystemContext.System.ID);
                        // The fetched list replaces DataList as a whole.
                        DataList = await _LoadElectronicKeysTask;
                    }
                    catch
                    {
                        DownloadStatus = ContainerDownloadStatus.None;
                        throw;
                    }
                    DownloadStatus = ContainerDownloadStatus.Downloaded;
                    break;
                // A caller arriving during a load awaits the stored task instead of starting a
                // second request, and does not assign DataList itself.
                case ContainerDownloadStatus.Downloading:
                    while (_LoadElectronicKeysTask == null) { }
                    await _LoadElectronicKeysTask;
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
            // From None the awaited load ends Downloaded, so the second check is skipped; it only
            // applies when another caller's load is already under way.
            if (DownloadStatus == ContainerDownloadStatus.None)
            {
                await this.LoadElectronicKeysAsync();
            }
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                while (_LoadElectronicKeysTask == null) { }
                await _LoadElectronicKeysTask;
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
            // Count is read once, so the loop walks exactly the changes that are pending at this
            // point.
            var changes = ChangeTracker.GetPendingChanges();
            int numChanges = changes.Count;
            for (int ii = 0; ii < numChanges; ii++)
            {
                int id = changes[ii].ID;
                ChangeTrackerOperation operation = changes[ii].Operation;
                IElectronicKey electronicKey = null;
                switch (operation)
                {
                    case ChangeTrackerOperation.Add:
                        // Add and Update look the key up in DataList by ID, so the server receives
                        // the current local object, not a copy from when the change was tracked.
                        electronicKey = DataList.GetByID(id);
                        await Transceiver.ElectronicKeysDispatcher.CreateElectronicKeyAsync(electronicKey);
                        break;
                    case ChangeTrackerOperation.Update:
                        electronicKey = DataList.GetByID(id);
                        await Transceiver.ElectronicKeysDispatcher.UpdateElectronicKeyAsync(electronicKey);
                        break;
                    case ChangeTrackerOperation.Delete:
                        // Delete sends only the ID with the context's installation and system IDs;
                        // no DataList lookup is made.
                        await Transceiver.ElectronicKeysDispatcher.DeleteElectronicKeyAsync(SystemContext.System.Installation.ID, SystemContext.System.ID, id);
                        break;
                    default:
                        // An unknown operation throws mid-loop; changes before it have already
                        // been sent, and the tracker is not cleared.
                        throw new ChangeTrackerOperationNotValidException(operation, GetType());
                }
            }
            // Reached only when every change was sent; any failed send skips it and leaves the
            // tracker intact.
            ChangeTracker.Clear();
        }

        public async Task UpdateElectronicKeyAsync(IElectronicKey electronicKey)
        {
            // The Update is tracked first; then UpdateRecordCache gets the passed key and the
            // DataList entry with the same ID, and only after that is the updated message sent
            // with false.
            await ApplyOperationAsync(ChangeTrackerOperation.Update, electronicKey);
            UpdateRecordCache(electronicKey, DataList.GetByID(electronicKey.ID));
            MessageManager.Send(new global::MessagesManager.Messages.ElectronicKey.ElectronicKeyUpdatedMessage(electronicKey, false));
        }
        /// <summary>
        /// Tracks an Add and then places the key in the cache; SavePendingChanges later sends it
        /// with CreateElectronicKeyAsync.
        /// </summary>
        public async Task CreateElectronicKeyAsync(IElectronicKey electronicKey)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Add, electronicKey);
            AddRecordToCache(electronicKey);
        }
        public async Task SetElectronicKeyAsDeletedAsync(IElectronicKey electronicKey)
        {
            // Soft delete: the flag is set and an Update is tracked, so saving sends
            // UpdateElectronicKeyAsync, not a delete call.
            electronicKey.Deleted = true;
            await ApplyOperationAsync(ChangeTrackerOperation.Update, electronicKey);
            UpdateRecordCache(electronicKey, DataList.GetByID(electronicKey.ID));
        }
        public async Task SetElectronicKeyAsNotDeletedAsync(IElectronicKey electronicKey)
        {
            // Undoes the soft delete the same way, again as a tracked Update.
            electronicKey.Deleted = false;
            await ApplyOperationAsync(ChangeTrackerOperation.Update, electronicKey);
            UpdateRecordCache(electronicKey, DataList.GetByID(electronicKey.ID));
        }
    }
}
