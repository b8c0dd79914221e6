using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Base.Deferred;
using System.Threading.Tasks;
using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred
{
    /// <summary>
    /// Holds the mechanical positions of the current system; loads them once on demand, tracks
    /// local edits and writes them back in SavePendingChanges.
    /// </summary>
    public class DeferredMechanicalPositionsEntityContainer : DeferredCacheEntityListContainer<IMechanicalPosition>, IMechanicalPositionsEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        private ISystemContext _SystemContext;

        public DeferredMechanicalPositionsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
            _ClassFactory = classFactory;
        }

        private ITransceiver Transceiver
        {
            get
            {
                if (_Transceiver == null)
                {
                    _Transceiver = _ClassFactory.General.Communications.GenerateTransceiver();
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
                PendingChangesIndicator = _SystemContext as IPendingChangesIndicator;
            }
        }

        public void ClearData()
        {
            if (DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                Transceiver.MechanicalPositionsDispatcher.CancelLoad();
            }
            DownloadStatus = ContainerDownloadStatus.None;
            DataList.Clear();
        }

        public Task LoadMechanicalPositionsAsync()
        {
            return LoadDataListAsync(() => Transceiver.MechanicalPositionsDispatcher.GetAllMechanicalPositionsByIDSystemAsync(SystemContext.System.Installation.ID, SystemContext.System.ID));
        }

        /// <summary>
        /// Starts the load when nothing is loaded yet; callers that need the data await
        /// LoadMechanicalPositionsAsync instead.
        /// </summary>
        public async Task CheckDataIsLoaded()
        {
            await LoadMechanicalPositionsAsync();
        }

        public bool AreTherePendingChanges()
        {
            return ChangeTracker.AreTherePendingChanges();
        }

        public Task SavePendingChanges()
        {
            var dispatcher = Transceiver.MechanicalPositionsDispatcher;
            return SaveTrackedChangesAsync(dispatcher.CreateMechanicalPositionAsync, dispatcher.UpdateMechanicalPositionAsync,
                id => dispatcher.DeleteMechanicalPositionAsync(SystemContext.System.Installation.ID, SystemContext.System.ID, id));
        }

        public async Task UpdateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Update, mechanicalPosition);
            UpdateRecordCache(mechanicalPosition, DataList.GetByID(mechanicalPosition.ID));
        }

        public async Task CreateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Add, mechanicalPosition);
            AddRecordToCache(mechanicalPosition);
        }

        public async Task DeleteMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Delete, mechanicalPosition);
            DeleteRecordFromCache(mechanicalPosition);
        }

        /// <summary>
        /// Soft delete: saved as an update with Deleted set and kept in the cache.
        /// </summary>
        public Task SetMechanicalPositionAsDeletedAsync(IMechanicalPosition mechanicalPosition)
        {
            mechanicalPosition.Deleted = true;
            return UpdateMechanicalPositionAsync(mechanicalPosition);
        }

        public Task SetMechanicalPositionAsNotDeletedAsync(IMechanicalPosition mechanicalPosition)
        {
            mechanicalPosition.Deleted = false;
            return UpdateMechanicalPositionAsync(mechanicalPosition);
        }
    }
}
