using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.Maintenance;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's MaintenanceDispatcher.
    /// </summary>
    public class MaintenanceEntityContainer : TransceiverEntityContainer, IMaintenanceEntityContainer
    {
        public MaintenanceEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<List<IMaintenanceItem>> GetMaintenanceWindowsToInformAsync()
        {
            return Transceiver.MaintenanceDispatcher.GetMaintenanceWindowsToInformAsync();
        }
    }
}
