using System.Threading.Tasks;

using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.Specifics;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services;

namespace AdministrationServices.InstallationCountersService
{
    /// <summary>
    /// Every member forwards to the installation counters entity container; the service itself
    /// keeps no counter values.
    /// </summary>
    public class InstallationCountersService : Interfaces.Services.IInstallationCountersService
    {
        //Constructor
        public InstallationCountersService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        /// <summary>
        /// Stored as given; a null factory is not rejected here and only fails on the first counter
        /// call.
        /// </summary>
        private IClassFactory _ClassFactory;
        private IClassFactory ClassFactory { get { return _ClassFactory; } }

        private IInstallationCountersEntityContainer _Container;
        private IInstallationCountersEntityContainer Container
        {
            get
            {
                // Resolved on first use, not in the constructor, so the data manager is only
                // reached once a counter is requested. The check is not locked: two threads
                // arriving together may each resolve a container and the last one is kept.
                if (_Container == null)
                    _Container = ClassFactory.Managers.DataManager().GetDataContainer<ICountersDataContainer>().
                        GetEntityContainer<IInstallationCountersEntityContainer>();
                return _Container;
            }
        }

#pragma warning disable CS1591

        /// <summary>
        /// Reserves next users ID
        /// </summary>
        /// <param name="idInstallation">ID of the installation</param>
        /// <returns>The next ID for a user of the specified installation</returns>
        public Task<int> GetNextIDUserAsync(int idInstallation)
        {
            // Returns the container's task unawaited, so no extra state machine is built and any
            // fault surfaces to the caller when it awaits.
            return Container.GetNextIDUserAsync(idInstallation);
        }

        /// <summary>
        /// Reserves next key holders ID
        /// </summary>
        /// <param name="idInstallation">ID of the installation</param>
        /// <returns>The next ID for a key holder of the specified installation</returns>
        public Task<int> GetNextIDKeyHolderAsync(int idInstallation)
        {
            return Container.GetNextIDKeyHolderAsync(idInstallation);
        }

        /// <summary>
        /// Reserves next hand-out-in header ID
        /// </summary>
        /// <param name="idInstallation">ID of the installation</param>
        /// <returns>The next ID for a hand-out-in header of the specified installation</returns>
        public Task<int> GetNextIDHandOutInHeaderAsync(int idInstallation)
        {
            return Container.GetNextIDHandOutInHeaderAsync(idInstallation);
        }

        /// <summary>
        /// Reserves next hand-out-in item ID
        /// </summary>
        /// <param name="idInstallation">ID of the installation</param>
        /// <returns>The next ID for a hand-out-in item of the specified installation</returns>
        public Task<int> GetNextIDHandOutInItemAsync(int idInstallation)
        {
            return Container.GetNextIDHandOutInItemAsync(idInstallation);
        }

        /// <summary>
        /// Sets initial values for the counter of the given installation
        /// </summary>
        /// <param name="id">ID of the installation</param>
        public Task SetInitialInstallationCountersByIDAsync(int id)
        {
            // Resets all counters of installation id, so IDs handed out afterwards start again
            // from their initial values.
            return Container.SetInitialInstallationCountersByIDAsync(id);
        }

#pragma warning restore CS1591
    }
}
