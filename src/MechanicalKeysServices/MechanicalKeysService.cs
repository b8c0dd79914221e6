/*
 * Exposes mechanical key operations (loading, pending-change checks, saving, and restoring a
 * deleted key) by passing each call to the mechanical keys entity container. That container is
 * fetched from the system context's data container, so the context must be given through the
 * two-argument constructor or the SystemContext setter before any method is called.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.Base;
using System.Threading.Tasks;
using CustomExceptions.General.Transceivers;

namespace MechanicalKeysServices
{
    public class MechanicalKeysService : IMechanicalKeysService, ISystemIndexedService
    {
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        /// <summary>
        /// Stays null after the one-argument constructor, and every container access goes through
        /// it.
        /// </summary>
        private ISystemContext _SystemContext;

        #region Constructors
        public MechanicalKeysService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        /// <summary>
        /// Chains to the other constructor, so the factory is stored first and then the context.
        /// </summary>
        public MechanicalKeysService(IClassFactory classFactory, ISystemContext systemContext) : this(classFactory)
        {
            _SystemContext = systemContext;
        }
        #endregion Constructors

        #region Properties
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }

        private IDataContainer DataContainer
        {
            get { return SystemContext.DataContainer; }
        }

        /// <summary>
        /// Looked up again on every access rather than cached, so a SystemContext assigned later is
        /// used from the next call on.
        /// </summary>
        private IMechanicalKeysEntityContainer EntityContainer
        {
            get { return DataContainer.GetEntityContainer<IMechanicalKeysEntityContainer>(); }
        }

        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                // Fetched from the factory on first access and reused after that.
                if (_ClassFactoryEntities == null)
                {
                    _ClassFactoryEntities = ClassFactory.Entities;
                }

                return _ClassFactoryEntities;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// The returned task must complete before a restore, or the loaded-data check may fail.
        /// No contract operation serves mechanical keys, so the transceiver has no dispatcher for
        /// them: the load then ends with none, and the system opens without them.
        /// </summary>
        public async Task LoadMechanicalKeys()
        {
            // Only DispatcherNotLoadedException is swallowed; any other failure from the container
            // reaches the awaiting caller.
            try
            {
                await EntityContainer.LoadMechanicalKeysAsync();
            }
            catch (DispatcherNotLoadedException)
            {
            }
        }

        public bool AreTherePendingChanges()
        {
            return EntityContainer.AreTherePendingChanges();
        }

        /// <summary>
        /// Returns the container's task without awaiting it, so its completion and faults pass to
        /// the caller.
        /// </summary>
        public Task SavePendingChanges()
        {
            return EntityContainer.SavePendingChanges();
        }

        #region ChangeState
        public Task SetKeyAsNotDeletedAsync(IMechanicalKey mechanicalKey)
        {
            // The loaded-data check runs synchronously, before the state-change task is started.
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.SetKeyAsNotDeletedAsync(mechanicalKey);
        }
        #endregion changeState
        #endregion Methods
    }
}
