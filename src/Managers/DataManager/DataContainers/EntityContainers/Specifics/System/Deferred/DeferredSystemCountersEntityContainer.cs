using System;
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using System.Threading.Tasks;
using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred
{
    /// <summary>
    /// Holds the counters of the current system. Each GetNext call hands out the stored next value
    /// and raises it by one in the cache; the raised counters reach the server in
    /// SavePendingChanges, together with the other changes of the system.
    /// </summary>
    public class DeferredSystemCountersEntityContainer : ISystemCountersEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        private ISystemContext _SystemContext;
        private ISystemCounters _SystemCounters;
        private Task<ISystemCounters> _LoadTask;
        private ContainerDownloadStatus _DownloadStatus;
        private bool _PendingChanges;
        private object _LockObject = new object();

        public DeferredSystemCountersEntityContainer(IClassFactory classFactory)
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
            set { _SystemContext = value; }
        }

        public void ClearData()
        {
            if (_DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                Transceiver.SystemCountersDispatcher.CancelLoad();
            }
            _DownloadStatus = ContainerDownloadStatus.None;
            _SystemCounters = null;
            _PendingChanges = false;
        }

        /// <summary>
        /// Fetches the counters once; a caller arriving while the fetch runs awaits the same task.
        /// If the fetch throws, the next call fetches again.
        /// </summary>
        public async Task LoadSystemCountersAsync()
        {
            if (_DownloadStatus == ContainerDownloadStatus.None)
            {
                _DownloadStatus = ContainerDownloadStatus.Downloading;
                try
                {
                    _LoadTask = Transceiver.SystemCountersDispatcher.GetSystemCountersByIDAsync(SystemContext.System.Installation.ID, SystemContext.System.ID);
                    _SystemCounters = await _LoadTask;
                }
                catch
                {
                    _DownloadStatus = ContainerDownloadStatus.None;
                    throw;
                }
                _DownloadStatus = ContainerDownloadStatus.Downloaded;
            }
            else if (_DownloadStatus == ContainerDownloadStatus.Downloading)
            {
                await _LoadTask;
            }
        }

        public async Task CheckDataIsLoaded()
        {
            await LoadSystemCountersAsync();
        }

        public bool AreTherePendingChanges()
        {
            return _PendingChanges;
        }

        public async Task SavePendingChanges()
        {
            if (!_PendingChanges)
            {
                return;
            }
            await Transceiver.SystemCountersDispatcher.UpdateSystemCountersAsync(_SystemCounters);
            _PendingChanges = false;
        }

        /// <summary>
        /// Returns the value read from the counter and stores it raised by one, under a lock so two
        /// callers never get the same value; the system is marked as having pending changes.
        /// </summary>
        private async Task<int> TakeNextAsync(Func<ISystemCounters, int> read, Action<ISystemCounters, int> write)
        {
            await LoadSystemCountersAsync();
            int next;
            lock (_LockObject)
            {
                next = read(_SystemCounters);
                write(_SystemCounters, next + 1);
                _PendingChanges = true;
            }
            if (SystemContext is IPendingChangesIndicator pendingChangesIndicator)
            {
                pendingChangesIndicator.PendingChanges = true;
            }
            return next;
        }

        public Task<int> GetNextIDMechanicalPositionAsync() => TakeNextAsync(c => c.NextIDMechanicalPosition, (c, v) => c.NextIDMechanicalPosition = v);
        public Task<int> GetNextIDMechanicalKeyAsync() => TakeNextAsync(c => c.NextIDMechanicalKey, (c, v) => c.NextIDMechanicalKey = v);
        public Task<int> GetNextIDCylinderAsync() => TakeNextAsync(c => c.NextIDCylinder, (c, v) => c.NextIDCylinder = v);
        public Task<int> GetNextIDElectronicKeyAsync() => TakeNextAsync(c => c.NextIDElectronicKey, (c, v) => c.NextIDElectronicKey = v);
        public Task<int> GetNextIDRemotePDAsync() => TakeNextAsync(c => c.NextIDRemotePD, (c, v) => c.NextIDRemotePD = v);
        public Task<int> GetNextIDLocalPDAsync() => TakeNextAsync(c => c.NextIDLocalPD, (c, v) => c.NextIDLocalPD = v);
        public Task<int> GetNextIDCKeyAsync() => TakeNextAsync(c => c.NextIDCKey, (c, v) => c.NextIDCKey = v);
        public Task<int> GetNextMasterCKeySecurityUIDAsync() => TakeNextAsync(c => c.NextMasterCKeySecurityUID, (c, v) => c.NextMasterCKeySecurityUID = v);
        public Task<int> GetNextSubMasterCKeySecurityUIDAsync() => TakeNextAsync(c => c.NextSubMasterCKeySecurityUID, (c, v) => c.NextSubMasterCKeySecurityUID = v);
        public Task<int> GetNextCKeySecurityUIDAsync() => TakeNextAsync(c => c.NextCKeySecurityUID, (c, v) => c.NextCKeySecurityUID = v);
        public Task<int> GetNextKeyGroupSecurityGroupAsync() => TakeNextAsync(c => c.NextKeyGroupSecurityGroup, (c, v) => c.NextKeyGroupSecurityGroup = v);
        public Task<int> GetNextCylinderSecurityGroupAsync() => TakeNextAsync(c => c.NextCylinderSecurityGroup, (c, v) => c.NextCylinderSecurityGroup = v);

        public Task CreateDefaultSystemCountersAsync(int idInstallation, int idSystem)
        {
            return Transceiver.SystemCountersDispatcher.CreateDefaultSystemCountersAsync(idInstallation, idSystem);
        }

        public Task CreateDefaultSystemCountersCWMAsync(int idInstallation, int idSystem)
        {
            return Transceiver.SystemCountersDispatcher.CreateDefaultSystemCountersCWMAsync(idInstallation, idSystem);
        }
    }
}
