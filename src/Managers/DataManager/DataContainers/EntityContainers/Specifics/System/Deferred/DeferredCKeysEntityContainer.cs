/*
 * Forwards each C-key operation for a system unchanged to the CKeysDispatcher of a transceiver,
 * which the class factory creates on first use. Lookups, range queries, creation, programming,
 * PIN/PUK retrieval and deletion all return the dispatcher's result or task as is. Nothing in this
 * class loads, tracks or saves its inherited cached list. The SystemContext setter also sets the
 * base class's pending-changes indicator, and the message manager is resolved lazily from the same
 * factory.
 */
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.Managers;
using Interfaces.Programming;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Base.Deferred;
using Optional;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred
{
    public class DeferredCKeysEntityContainer : DeferredCacheEntityListContainer<ICKey>, ICKeysEntityContainer
    {
        /// <summary>
        /// Kept so the lazy Transceiver and MessageManager getters can build their instances on
        /// demand.
        /// </summary>
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        private ISystemContext _SystemContext;
        private IMessageManager _MessageManager;

        public DeferredCKeysEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
            _ClassFactory = classFactory;
        }
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }
        /// <summary>
        /// Builds the transceiver on first read and returns the same instance afterwards, so
        /// constructing the container creates no transceiver.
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
                // The 'as' cast gives null for a context that does not implement
                // IPendingChangesIndicator, so assigning such a context, or null, clears the
                // indicator instead of keeping the previous one.
                PendingChangesIndicator = _SystemContext as IPendingChangesIndicator;
            }
        }
        /// <summary>
        /// Resolved from the class factory on first read and cached for later reads.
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

        /// <summary>
        /// rangeFrom and rangeTo are passed through without checks; the returned range information
        /// is the dispatcher's.
        /// </summary>
        public ICKeysRangeInformation GetCKeysRangeBySystem(int rangeFrom, int rangeTo, ISystem system)
        {
            return Transceiver.CKeysDispatcher.GetCKeysRangeBySystem(rangeFrom, rangeTo, system);
        }
        public ICKey GetCKeyByID(int idInstallation, int idSystem, int idCKey)
        {
            return Transceiver.CKeysDispatcher.GetCKeyByID(idInstallation, idSystem, idCKey);
        }
        public Task<int> GetCKeyPositionAsync(int idInstallation, int idSystem, int idCKey)
        {
            return Transceiver.CKeysDispatcher.GetCKeyPositionAsync(idInstallation, idSystem, idCKey);
        }
        public Task<int> SetCKeyFieldAsync(int idInstallation, int idSystem, int idCKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.CKeysDispatcher.SetCKeyFieldAsync(idInstallation, idSystem, idCKey, recordVersion, idField, oldValue, newValue);
        }
        public Task<ICKey> CreateNormalCKeyAsync(int idInstallation, int idSystem)
        {
            return Transceiver.CKeysDispatcher.CreateNormalCKeyAsync(idInstallation, idSystem);
        }
        /// <summary>
        /// Forwards to the dispatcher's CreateCKeysRangeAsync; howManyCKeys is not validated here
        /// and the int result is whatever that call reports.
        /// </summary>
        public Task<int> CreateNormalCKeyRangeAsync(int idInstallation, int idSystem, int howManyCKeys, bool isCliqConnect)
        {
            return Transceiver.CKeysDispatcher.CreateCKeysRangeAsync(idInstallation, idSystem, howManyCKeys, isCliqConnect);
        }
        public Task DeleteCKeyAsync(int idInstallation, int idSystem, int idCKey)
        {
            return Transceiver.CKeysDispatcher.DeleteCKeyAsync(idInstallation, idSystem, idCKey);
        }
        public Task<ICKey> CreateMasterCKeyAsync(int idInstallation, int idSystem)
        {
            return Transceiver.CKeysDispatcher.CreateMasterCKeyAsync(idInstallation, idSystem);
        }
        public Task<ICKey> CreateSubMasterCKeyAsync(int idInstallation, int idSystem)
        {
            return Transceiver.CKeysDispatcher.CreateSubMasterCKeyAsync(idInstallation, idSystem);
        }
        /// <summary>
        /// An absent marking is passed as an empty Option rather than null; reprogramKey is
        /// forwarded as given.
        /// </summary>
        public Task<ICKeyProgrammingResult> ProgramCKeyAsync(int idInstallation, int idSystem, int idCKey, Option<string> marking, bool reprogramKey)
        {
            return Transceiver.CKeysDispatcher.ProgramCKeyAsync(idInstallation, idSystem, idCKey, marking, reprogramKey);
        }
        /// <summary>
        /// An absent orderExternalId is an empty Option; the dictionary returned is the
        /// dispatcher's own.
        /// </summary>
        public Task<Dictionary<int, string>> GetCKeysToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Transceiver.CKeysDispatcher.GetCKeysToProgramAsync(idInstallation, idSystem, orderExternalId);
        }
        public Task<IPinPukListResult> GetPinPukListAsync(int idInstallation, int idSystem)
        {
            return Transceiver.CKeysDispatcher.GetPinPukListAsync(idInstallation, idSystem);
        }

        /// <summary>
        /// Returns the list directly instead of a Task, so the caller gets the dispatcher's result
        /// only when this call returns.
        /// </summary>
        public List<int> GetCKeysRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo)
        {
            return Transceiver.CKeysDispatcher.GetCKeysRangeToProgram(idInstallation, idSystem, rangeFrom, rangeTo);
        }
    }
}
