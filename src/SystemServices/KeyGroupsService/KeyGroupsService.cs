/*
 * Exposes key-group reads and edits for one system by forwarding each call to the key-groups
 * entity container held in the current system context's data container. The container is fetched
 * anew on every access rather than stored, so assigning a different SystemContext redirects later
 * calls. Installation and system IDs for writes are read from SystemContext.System at call time.
 * SystemContext must be set, by the two-argument constructor or the setter, before any member that
 * reaches the container is used.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.Base;
using System.Threading.Tasks;
using Types.Entities.Systems;

namespace SystemServices.KeyGroupsService
{
    public class KeyGroupsService : IKeyGroupsService, ISystemIndexedService
    {
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ISystemContext _SystemContext;
        private ITransceiver _Transceiver;

        /// <summary>
        /// Leaves SystemContext null, so it must be assigned through the setter before use, or the
        /// container lookup fails on a null reference.
        /// </summary>
        public KeyGroupsService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public KeyGroupsService(IClassFactory classFactory, ISystemContext systemContext)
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

        private IKeyGroupsEntityContainer EntityContainer
            => DataContainer.GetEntityContainer<IKeyGroupsEntityContainer>();

        /// <summary>
        /// Taken from the class factory on first access and kept in the field for later reads.
        /// </summary>
        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                if (_ClassFactoryEntities == null)
                {
                    _ClassFactoryEntities = ClassFactory.Entities;
                }
                return _ClassFactoryEntities;
            }
        }

        /// <summary>
        /// Generated once on first access through the class factory's communications part, then
        /// reused.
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

        /// <summary>
        /// Read from the current system on every access, so the IDs follow any change of
        /// SystemContext.
        /// </summary>
        private int IDInstallation => SystemContext.System.Ref_IDInstallation;

        private int IDSystem => SystemContext.System.ID;

        public IKeyGroupsRangeInformation GetKeyGroupsRangeBySystem(int rangeFrom, int rangeTo)
            => EntityContainer.GetKeyGroupsRangeBySystem(rangeFrom, rangeTo, SystemContext.System);

        /// <summary>
        /// Runs the synchronous lookup on the thread pool, with countElectronicKeys left at its
        /// default.
        /// </summary>
        public Task<IKeyGroup> GetKeyGroupByIDAsync(int idKeyGroup)
            => Task.Run(() => GetKeyGroupByID(idKeyGroup));

        public IKeyGroup GetKeyGroupByID(int idKeyGroup, bool countElectronicKeys = false)
            => EntityContainer.GetKeyGroupByID(idKeyGroup, SystemContext.System);

        /// <summary>
        /// Passes the installation and system IDs resolved at call time, together with the caller's
        /// record version and old value, straight to the container.
        /// </summary>
        public Task<int> SetKeyGroupFieldAsync(int idKeyGroup, int recordVersion, int idField, object oldValue,
            object newValue)
            => EntityContainer.SetKeyGroupFieldAsync(IDInstallation, IDSystem, idKeyGroup, recordVersion, idField, oldValue,
                newValue);

        public Task<int> ChangeKeyGroupTypeAsync(int idKeyGroup, int recordVersion, KeyGroupType oldKeyGroupType,
            KeyGroupType newKeyGroupType)
            => EntityContainer.ChangeKeyGroupTypeAsync(IDInstallation, IDSystem, idKeyGroup, recordVersion, oldKeyGroupType, newKeyGroupType);
            
        public Task<IKeyGroup> CreateKeyGroupAsync()
            => EntityContainer.CreateKeyGroupAsync(SystemContext.System);

        public Task<int> CreateKeyGroupsRangeAsync(int howManyKeyGroups)
            => EntityContainer.CreateKeyGroupsRangeAsync(IDInstallation, IDSystem, howManyKeyGroups);

        public Task<int> DeleteKeyGroupAsync(int idKeyGroup)
            => EntityContainer.DeleteKeyGroupAsync(IDInstallation, IDSystem, idKeyGroup);

        /// <summary>
        /// Returns the container's load task without awaiting it, so callers await completion
        /// themselves.
        /// </summary>
        public Task LoadKeyGroups()
            => EntityContainer.LoadKeyGroupsAsync();

        public bool AreTherePendingChanges()
            => EntityContainer.AreTherePendingChanges();

        public Task SavePendingChanges()
            => EntityContainer.SavePendingChanges();

        /// <summary>
        /// The container's loaded-data check runs first, and the restore call is only issued after
        /// that check returns.
        /// </summary>
        public Task SetKeyGroupAsNotDeletedAsync(IKeyGroup keyGroup)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.SetKeyGroupAsNotDeletedAsync(keyGroup);
        }
    }
}
