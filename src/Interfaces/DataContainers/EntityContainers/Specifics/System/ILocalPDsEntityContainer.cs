/*
 * Manages local PDs through a DataList with load, loaded-check, pending-change and save calls, and
 * through create, update, delete and deleted/not-deleted marking for each ILocalPD.
 */
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface ILocalPDsEntityContainer
    {
        void ClearData();

        Task LoadLocalPDsAsync();

        // tells if a data container is loaded -----------------
        Task CheckDataIsLoaded();

        // change data ---------------------------------
        bool AreTherePendingChanges();

        Task SavePendingChanges();

        // pull data
        ISystemContext SystemContext { get; set; }

        IEntityList<ILocalPD> DataList { get; }

        Task UpdateLocalPDAsync(ILocalPD localPD);

        Task CreateLocalPDAsync(ILocalPD localPD);

        /// <summary>
        /// Deletion and the deleted marker are separate calls.
        /// </summary>
        Task DeleteLocalPDAsync(ILocalPD localPD);

        Task SetLocalPDAsDeletedAsync(ILocalPD localPD);

        Task SetLocalPDAsNotDeletedAsync(ILocalPD localPD);
    }
}
