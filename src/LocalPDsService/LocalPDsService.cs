/*
 * Serves the local PDs held by the entity container that the system context's data container
 * supplies. Writes first run the load, which swallows a missing dispatcher, and then hand the
 * device to the container. Reads other than the full list skip loading and call CheckDataIsLoaded,
 * so they rely on an earlier load. Views come from the class factory's entity part, and the type
 * queries narrow them with FilterByLocalPDType. Every container access goes through SystemContext,
 * so it has to be set before any call reaches the container.
 */
using System.Linq;
using CustomExceptions.General.Transceivers;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Collections;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.Base;
using Types.Entities.CLIQ;

namespace LocalPDsService
{
    public class LocalPDsService : ILocalPDsService, ISystemIndexedService
    {
        private IClassFactory _ClassFactory;

        private IClassFactoryEntities _ClassFactoryEntities;

        private ISystemContext _SystemContext;

        /// <summary>
        /// This constructor leaves SystemContext null, so the setter has to fill it before anything
        /// reads DataContainer, which dereferences it with no null check.
        /// </summary>
        public LocalPDsService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public LocalPDsService(IClassFactory classFactory, ISystemContext systemContext)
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

        /// <summary>
        /// Evaluated on every access, so assigning a new SystemContext sends every later call to
        /// that context's container.
        /// </summary>
        private IDataContainer DataContainer => SystemContext.DataContainer;

        private ILocalPDsEntityContainer EntityContainer => DataContainer.GetEntityContainer<ILocalPDsEntityContainer>();

        /// <summary>
        /// Fetches Entities from the factory on first use and caches it; a null result is fetched
        /// again on the next access.
        /// </summary>
        private IClassFactoryEntities ClassFactoryEntities => _ClassFactoryEntities ?? (_ClassFactoryEntities = ClassFactory.Entities);

        /// <summary>
        /// No contract operation serves the local PDs, so the transceiver has no dispatcher for
        /// them: the load then ends with none, and the system opens without them.
        /// </summary>
        public async Task LoadLocalPDs()
        {
            try
            {
                // Only DispatcherNotLoadedException is caught here, so any other failure in the
                // load reaches the caller, including the write methods that await this first.
                await EntityContainer.LoadLocalPDsAsync();
            }
            catch (DispatcherNotLoadedException)
            {
            }
        }

        public bool AreTherePendingChanges() => EntityContainer.AreTherePendingChanges();

        public Task SavePendingChanges() => EntityContainer.SavePendingChanges();

        /// <summary>
        /// The load runs inside Task.Run, so a failure comes back through the returned task
        /// rather than being thrown at the call; without a dispatcher the list holds none, as the
        /// system opens without them.
        /// </summary>
        public Task<IEntityView<ILocalPD>> GeAllLocalPDs() => Task.Run(async () =>
        {
            await LoadLocalPDs();
            return ClassFactoryEntities.GenerateEntityView<ILocalPD>(EntityContainer.DataList);
        });

        public Task<IEntityView<ILocalPD>> GetLocalPDsByType(LocalPDType localPDType) => Task.Run(() =>
        {
            // Unlike the full list, this does not load; it only checks that the data is already
            // there before building the view.
            EntityContainer.CheckDataIsLoaded();
            var localPDList = ClassFactoryEntities.GenerateEntityView<ILocalPD>(EntityContainer.DataList);
            // Each device in the view goes through FilterByLocalPDType with localPDType as its
            // argument.
            localPDList.SetFilter(FilterByLocalPDType, localPDType);
            return localPDList;
        });

        /// <summary>
        /// Without a dispatcher the new device, the change the card makes to it, or its delete,
        /// waits among the system's pending changes.
        /// </summary>
        public async Task UpdateLocalPDAsync(ILocalPD localPD)
        {
            // Only the load is wrapped in the dispatcher catch; an exception from the container's
            // own update reaches the caller, and the same holds for the create, delete and flag
            // methods below.
            await LoadLocalPDs();
            await EntityContainer.UpdateLocalPDAsync(localPD);
        }

        public async Task CreateLocalPDAsync(ILocalPD localPD)
        {
            await LoadLocalPDs();
            await EntityContainer.CreateLocalPDAsync(localPD);
        }

        public async Task DeleteLocalPDAsync(ILocalPD localPD)
        {
            await LoadLocalPDs();
            await EntityContainer.DeleteLocalPDAsync(localPD);
        }

        public async Task SetLocalPDAsDeletedAsync(ILocalPD localPD)
        {
            await LoadLocalPDs();
            await EntityContainer.SetLocalPDAsDeletedAsync(localPD);
        }

        public async Task SetLocalPDAsNotDeletedAsync(ILocalPD localPD)
        {
            await LoadLocalPDs();
            await EntityContainer.SetLocalPDAsNotDeletedAsync(localPD);
        }

        /// <summary>
        /// Same check and count as GetNumLocalPDs, run on the thread pool so that failures surface
        /// through the returned task.
        /// </summary>
        public Task<int> GetNumLocalPDsAsync() => Task.Run(() =>
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.DataList.Count();
        });

        public int GetNumLocalPDs()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.DataList.Count();
        }

        public ILocalPD GetLocalPDByID(int id)
        {
            EntityContainer.CheckDataIsLoaded();
            // The ID goes straight to the container's list; what an unknown ID yields is up to
            // GetByID.
            return EntityContainer.DataList.GetByID(id);
        }

        public int GetNumLocalPDsByType(LocalPDType localPDType)
        {
            EntityContainer.CheckDataIsLoaded();
            var localPDList = ClassFactoryEntities.GenerateEntityView<ILocalPD>(EntityContainer.DataList);
            localPDList.SetFilter(FilterByLocalPDType, localPDType);
            // The count is taken from the filtered view, not from the container's full list.
            return localPDList.Count();
        }

        /// <summary>
        /// Wraps the synchronous count, so its failures come back through the task rather than at
        /// the call.
        /// </summary>
        public Task<int> GetNumLocalPDsByTypeAsync(LocalPDType localPDType) => Task.Run(() => GetNumLocalPDsByType(localPDType));

        /// <summary>
        /// Filter callback for entity views: sender is the device and filterArgs is the LocalPDType
        /// given to SetFilter. Both are cast directly, so any other type in either argument throws
        /// InvalidCastException.
        /// </summary>
        private bool FilterByLocalPDType(object sender, object filterArgs)
        {
            var localPD = (ILocalPD)sender;
            var localPDType = (LocalPDType)filterArgs;
            return localPD.LocalPDType == localPDType;
        }
    }
}
