/*
 * Exposes key operations for one system by forwarding each call to the key entity container in the
 * system context's data container, adding the installation and system IDs read from that context's
 * system. The context is given at construction or set later through the property, and each key
 * operation reads it, so it must be set first. The entity factory and transceiver are built from
 * the class factory on first access and then cached.
 */
namespace CKeysService
{
    using Interfaces.ClassFactory;
    using Interfaces.ClassFactory.Parts;
    using Interfaces.Communication;
    using Interfaces.DataContainers;
    using Interfaces.DataContainers.EntityContainers.Specifics.System;
    using Interfaces.Entities;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Systems;
    using Interfaces.FixedReports;
    using Interfaces.Programming;
    using Interfaces.Services;
    using Interfaces.Services.Base;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class CKeysService: ICKeysService, ISystemIndexedService
    {
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ISystemContext _SystemContext;
        private ITransceiver _Transceiver;

        /// <summary>
        /// Leaves the context null, so SystemContext must be assigned before any key operation, or
        /// DataContainer dereferences null.
        /// </summary>
        public CKeysService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public CKeysService(IClassFactory classFactory, ISystemContext systemContext)
        {
            _ClassFactory = classFactory;
            _SystemContext = systemContext;
        }

        private IClassFactory ClassFactory => _ClassFactory;

        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }

        private IDataContainer DataContainer => SystemContext.DataContainer;

        /// <summary>
        /// Resolved anew on every call, so after SystemContext is replaced, later calls reach the
        /// new context's container.
        /// </summary>
        private ICKeysEntityContainer EntityContainer => DataContainer.GetEntityContainer<ICKeysEntityContainer>();

        /// <summary>
        /// Reads ClassFactory.Entities only once; later accesses return the cached instance.
        /// </summary>
        private IClassFactoryEntities ClassFactoryEntities => _ClassFactoryEntities ?? (_ClassFactoryEntities = ClassFactory.Entities);

        /// <summary>
        /// A transceiver is generated once on first access and reused afterwards.
        /// </summary>
        private ITransceiver Transceiver => _Transceiver ?? (_Transceiver = ClassFactory.General.Communications.GenerateTransceiver());

        /// <summary>
        /// Both IDs are read from SystemContext.System at each call, so they follow whatever system
        /// the context holds at that moment.
        /// </summary>
        private int IDInstallation => SystemContext.System.Ref_IDInstallation;

        private int IDSystem => SystemContext.System.ID;

        /// <summary>
        /// Passes the whole system object instead of the installation and system IDs used by the
        /// other calls.
        /// </summary>
        public ICKeysRangeInformation GetCKeysRangeBySystem(int rangeFrom, int rangeTo) => EntityContainer.GetCKeysRangeBySystem(rangeFrom, rangeTo, SystemContext.System);

        /// <summary>
        /// Wraps the synchronous lookup in Task.Run on the thread pool, unlike the other async
        /// members, which return the container's task directly.
        /// </summary>
        public Task<ICKey> GetCKeyByIDAsync(int idCKey) => Task.Run(() => GetCKeyByID(idCKey));

        public ICKey GetCKeyByID(int idCKey)
        {
            return EntityContainer.GetCKeyByID(IDInstallation, IDSystem, idCKey);
        }

        public Task<int> GetCKeyPositionAsync(int idCKey) => EntityContainer.GetCKeyPositionAsync(IDInstallation, IDSystem, idCKey);

        public Task<int> SetCKeyFieldAsync(int idCKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return EntityContainer.SetCKeyFieldAsync(IDInstallation, IDSystem, idCKey, recordVersion, idField, oldValue, newValue);
        }

        public Task<ICKey> CreateNormalCKeyAsync() => EntityContainer.CreateNormalCKeyAsync(IDInstallation, IDSystem);

        public Task<int> CreateNormalCKeyRangeAsync(int howManyCKeys, bool isCliqConnect) => EntityContainer.CreateNormalCKeyRangeAsync(IDInstallation, IDSystem, howManyCKeys, isCliqConnect);

        public Task DeleteCKeyAsync(int idCKey) => EntityContainer.DeleteCKeyAsync(IDInstallation, IDSystem, idCKey);

        public Task<ICKey> CreateMasterCKeyAsync() => EntityContainer.CreateMasterCKeyAsync(IDInstallation, IDSystem);

        public Task<ICKey> CreateSubMasterCKeyAsync() => EntityContainer.CreateSubMasterCKeyAsync(IDInstallation, IDSystem);

        /// <summary>
        /// The marking option is passed on unchanged, and reprogramKey defaults to false.
        /// </summary>
        public Task<ICKeyProgrammingResult> ProgramCKeyAsync(int idCKey, Optional.Option<string> marking, bool reprogramKey = false) => 
            EntityContainer.ProgramCKeyAsync(IDInstallation, IDSystem, idCKey, marking, reprogramKey);

        /// <summary>
        /// This is the only call here that also passes the context's OpenedByOrderId.
        /// </summary>
        public Task<Dictionary<int, string>> GetCKeysToProgramAsync() => EntityContainer.GetCKeysToProgramAsync(IDInstallation, IDSystem, SystemContext.OpenedByOrderId);

        public Task<IPinPukListResult> GetPinPukListAsync() => EntityContainer.GetPinPukListAsync(IDInstallation, IDSystem);

        /// <summary>
        /// Synchronous, returning a list of IDs where GetCKeysToProgramAsync returns a task of a
        /// dictionary.
        /// </summary>
        public List<int> GetCKeysRangeToProgram(int rangeFrom, int rangeTo) => EntityContainer.GetCKeysRangeToProgram(IDInstallation, IDSystem, rangeFrom, rangeTo);
    }
}
