using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Summaries;
using Interfaces.Programming;
using Optional;
using Managers.DataManager.DataContainers.EntityContainers.Base.Deferred;
using Types.EntityContainers;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System
{
    /// <summary>
    /// Forwards the server calls to the transceiver's RemotePDsDispatcher, the transceiver being
    /// created on first use, and keeps the tracked edits of cached remote programming devices.
    /// </summary>
    public class RemotePDsEntityContainer : DeferredCacheEntityListContainer<IRemotePD>, IRemotePDsEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;

        public RemotePDsEntityContainer(IClassFactory classFactory) : base(classFactory)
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

        public IRemotePDsSummaryByType GetRemotePDsSummaryByType(int idInstallation, int idSystem)
        {
            return Transceiver.RemotePDsDispatcher.GetRemotePDsSummaryByType(idInstallation, idSystem);
        }

        public IRemotePDsRangeInformation GetRemotePDsRangeByType(int idInstallation, int idSystem, Types.Entities.CLIQ.RemotePDType remotePDType, int rangeFrom, int rangeTo)
        {
            return Transceiver.RemotePDsDispatcher.GetRemotePDsRangeByType(idInstallation, idSystem, remotePDType, rangeFrom, rangeTo);
        }

        public IRemotePD GetRemotePDByID(int idInstallation, int idSystem, int idRemotePD)
        {
            return Transceiver.RemotePDsDispatcher.GetRemotePDByID(idInstallation, idSystem, idRemotePD);
        }

        public Task<IRemotePD> CreateRemotePDAsync(int idInstallation, int idSystem, Types.Entities.CLIQ.RemotePDType type)
        {
            return Transceiver.RemotePDsDispatcher.CreateRemotePDAsync(idInstallation, idSystem, type);
        }

        public Task<int> CreateRemotePDRangeAsync(int idInstallation, int idSystem, Types.Entities.CLIQ.RemotePDType type, int quantity)
        {
            return Transceiver.RemotePDsDispatcher.CreateRemotePDRangeAsync(idInstallation, idSystem, type, quantity);
        }

        public Task DeleteRemotePDAsync(int idInstallation, int idSystem, int idRemotePD)
        {
            return Transceiver.RemotePDsDispatcher.DeleteRemotePDAsync(idInstallation, idSystem, idRemotePD);
        }

        public Task<int> SetRemotePDField(int idInstallation, int idSystem, int idRemotePD, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.RemotePDsDispatcher.SetRemotePDField(idInstallation, idSystem, idRemotePD, recordVersion, idField, oldValue, newValue);
        }

        public Task<Dictionary<int, string>> GetRemotePDsToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Transceiver.RemotePDsDispatcher.GetRemotePDsToProgramAsync(idInstallation, idSystem, orderExternalId);
        }

        public Dictionary<int, string> GetRemotePDsRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo)
        {
            return Transceiver.RemotePDsDispatcher.GetRemotePDsRangeToProgram(idInstallation, idSystem, rangeFrom, rangeTo);
        }

        public Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(int idInstallation, int idSystem, int idRemotePD, Option<string> marking, bool reprogramRemotePD)
        {
            return Transceiver.RemotePDsDispatcher.ProgramRemotePDAsync(idInstallation, idSystem, idRemotePD, marking, reprogramRemotePD);
        }

        public void ClearData()
        {
            ChangeTracker.Clear();
            DataList.Clear();
        }

        /// <summary>
        /// The list holds the remote programming devices put in the cache here; nothing loads it
        /// from the server.
        /// </summary>
        public async Task UpdateRemotePDAsync(IRemotePD remotePD)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Update, remotePD);
            UpdateRecordCache(remotePD, DataList.GetByID(remotePD.ID));
        }

        public async Task CreateRemotePDAsync(IRemotePD remotePD)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Add, remotePD);
            AddRecordToCache(remotePD);
        }

        public async Task DeleteRemotePDAsync(IRemotePD remotePD)
        {
            await ApplyOperationAsync(ChangeTrackerOperation.Delete, remotePD);
            DeleteRecordFromCache(remotePD);
        }

        public Task SetRemotePDAsDeletedAsync(IRemotePD remotePD)
        {
            remotePD.Deleted = true;
            return UpdateRemotePDAsync(remotePD);
        }

        public Task SetRemotePDAsNotDeletedAsync(IRemotePD remotePD)
        {
            remotePD.Deleted = false;
            return UpdateRemotePDAsync(remotePD);
        }
    }
}
