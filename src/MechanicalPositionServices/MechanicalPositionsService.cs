/*
 * Serves the current system's mechanical positions by passing most calls to an entity container
 * that it fetches from the system context's data container on every access. Creating and updating
 * a default position take a different path: the position goes to a transceiver's dispatcher. The
 * entity factory and the transceiver are built lazily from the class factory and then reused. A
 * context must be assigned before any container-backed call, and LoadMechanicalPositions provides
 * the load that the other container methods check for.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Collections;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Base;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.Base;
using Interfaces.Communication;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace MechanicalPositionServices
{
    /// <summary>
    /// MechanicalPositionsService Service
    /// </summary>
    public class MechanicalPositionsService : IMechanicalPositionsService
            , ISystemIndexedService
    {
        #region Attributes

        //Factory
        private IClassFactory _ClassFactory;

        //Context
        private ISystemContext _SystemContext;

        //Factory Entities (to generate Entities)
        private IClassFactoryEntities _ClassFactoryEntities;

        //Transceiver
        private ITransceiver _Transceiver;
        #endregion


        #region Constructors
        /// <summary>
        /// Constructor 
        /// </summary>
        public MechanicalPositionsService(IClassFactory classFactory)
        {
            // This constructor leaves SystemContext null, so the context must be set through the
            // property before container calls. Otherwise reading SystemContext.DataContainer
            // throws a NullReferenceException.
            _ClassFactory = classFactory;
        }

        public MechanicalPositionsService(IClassFactory classFactory, ISystemContext systemContext)
        {
            _ClassFactory = classFactory;
            _SystemContext = systemContext;
        }
        #endregion

        #region Properties

        //Factory
        private IClassFactory ClassFactory { get { return _ClassFactory; } }

        
        //Context
        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            // Replacing the context takes effect on the next container access, because the
            // container is looked up anew each time. The entity factory and transceiver stay
            // cached.
            set { _SystemContext = value; }
        }

        #region EntityContainers
        //Containers
        private IDataContainer DataContainer { get { return SystemContext.DataContainer; } }

        //Factory Entities (to generate Entities)
        private IClassFactoryEntities ClassFactoryEntities 
        { 
            get 
            {
                if (_ClassFactoryEntities == null)
                {
                    // The factory's entity generator is read once, on first use, and the cached
                    // instance is returned afterwards.
                    _ClassFactoryEntities = ClassFactory.Entities;
                }
                return _ClassFactoryEntities;
            } 
        }

        //Entity Container
        private IMechanicalPositionsEntityContainer EntityContainer { get { return DataContainer.GetEntityContainer<IMechanicalPositionsEntityContainer>(); } }


        #endregion

        //Transceiver
        private ITransceiver Transceiver
        {
            get
            {
                if (_Transceiver == null)
                {
                    // The transceiver is created on first use and shared by both default-position
                    // methods.
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }
                return _Transceiver;
            }
        }
          




        #region Context Atributes

        private int IDInstallation { get { return SystemContext.System.Ref_IDInstallation; } }
        
        private int IDSystem { get { return SystemContext.System.ID; } }



        #endregion

        #endregion

        #region IMechanicalPositionsService Implementation

        // Methods


        public Task LoadMechanicalPositions()
        {
            // The container's load task is returned without being awaited here, so the caller
            // observes its completion and any failure.
            return EntityContainer.LoadMechanicalPositionsAsync();
        }


        public bool AreTherePendingChanges()
        {
            return EntityContainer.AreTherePendingChanges();
        }


        public Task SavePendingChanges()
        {
            return EntityContainer.SavePendingChanges();
        }


        public Task<IEntityView<IMechanicalPosition>> GetAllMechanicalPositions()
        {
            // Task.Run places the load check and view building on a thread-pool thread. An
            // exception from CheckDataIsLoaded therefore surfaces through the returned task rather
            // than being thrown synchronously.
            return Task.Run(() =>
            {
                EntityContainer.CheckDataIsLoaded();
                return ClassFactoryEntities.GenerateEntityView(
                    EntityContainer.DataList
                    );
            });
        }

        public Task UpdateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            // Here the load check runs synchronously, so a failure is thrown before any task is
            // returned.
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.UpdateMechanicalPositionAsync(mechanicalPosition);
        }

        public Task CreateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.CreateMechanicalPositionAsync(mechanicalPosition);
        }

        public Task DeleteMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            EntityContainer.CheckDataIsLoaded();
            // A position holding object locks is only marked as deleted, and that path runs the
            // load check a second time. An unlocked position is removed through the container. A
            // null position throws when Lockings is read.
            if (mechanicalPosition.Lockings.HasFlagsLockedByObject())
            {
                return SetMechanicalPositionAsDeletedAsync(mechanicalPosition);
            }
            else
            {
                return EntityContainer.DeleteMechanicalPositionAsync(mechanicalPosition);
            }
        }

        public Task<int> GetNumMechanicalPosition()
        {
            return Task.Run(() => 
            {
                EntityContainer.CheckDataIsLoaded();
                // The count is taken on the pool thread after the check, so it reflects DataList
                // at that moment.
                return EntityContainer.DataList.Count();
            });
        }

        public Task SetMechanicalPositionAsDeletedAsync(IMechanicalPosition mechanicalPosition)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.SetMechanicalPositionAsDeletedAsync(mechanicalPosition);
        }

        public Task SetMechanicalPositionAsNotDeletedAsync(IMechanicalPosition mechanicalPosition)
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.SetMechanicalPositionAsNotDeletedAsync(mechanicalPosition);
        }

        public Task CreateDefaultMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            // Neither the entity container nor the load check is used; the position goes straight
            // to the transceiver's dispatcher.
            return Transceiver.MechanicalPositionsDispatcher.CreateMechanicalPositionAsync(mechanicalPosition);
        }

        public Task UpdateDefaultMechanicalPositionAsync(IMechanicalPosition mechanicalPosition)
        {
            // Update follows the same dispatcher path as create, through the same cached
            // transceiver.
            return Transceiver.MechanicalPositionsDispatcher.UpdateMechanicalPositionAsync(mechanicalPosition);
        }

        #endregion
    }
}
