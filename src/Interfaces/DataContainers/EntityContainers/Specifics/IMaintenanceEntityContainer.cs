/*
 * Returns the maintenance windows to inform about as a list of IMaintenanceItem.
 */
using Interfaces.Entities.Maintenance;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IMaintenanceEntityContainer
    {
        void ClearData();
        Task<List<IMaintenanceItem>> GetMaintenanceWindowsToInformAsync();
    }
}
