/*
 * Serves maintenance items to inform about by looking up the maintenance entity container through
 * the class factory's data manager and passing each request to it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Maintenance;
using Interfaces.Services;

namespace MaintenanceService
{
    public class MaintenanceService : IMaintenanceService
    {
        private IClassFactory _ClassFactory;
        private IMaintenanceEntityContainer _Container;
        public MaintenanceService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;

            // Resolved once and cached, so every later call reuses this container instance.
            _Container = _ClassFactory.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IMaintenanceEntityContainer>();
        }

        private IClassFactory ClassFactory => _ClassFactory;

        private IMaintenanceEntityContainer Container => _Container;

        public Task<List<IMaintenanceItem>> GetMaintenanceWindowsToInformAsync()
        {
            // The container's task is returned without awaiting, so its result and any fault reach
            // the caller as they are.
            return Container.GetMaintenanceWindowsToInformAsync();
        }
    }
}
