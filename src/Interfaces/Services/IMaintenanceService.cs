using Interfaces.Entities.Maintenance;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Service to obtain information about maintenance tasks.
    /// </summary>
    public interface IMaintenanceService
    {
        /// <summary>
        /// Get all current and future maintenance items which should be informed to the user. They contain UTC Date Times.
        /// </summary>
        /// <returns>List of maintenance items.</returns>
        Task<List<IMaintenanceItem>> GetMaintenanceWindowsToInformAsync ( );
    }
}
