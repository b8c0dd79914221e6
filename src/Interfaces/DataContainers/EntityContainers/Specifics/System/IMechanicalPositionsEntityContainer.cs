/*
 * Manages mechanical positions through a DataList with load, loaded-check, pending-change and save
 * calls, and through create, update, delete and deleted/not-deleted marking for each
 * IMechanicalPosition, in the same shape as the local PD contract.
 */
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface IMechanicalPositionsEntityContainer
    {
        void ClearData();

        Task LoadMechanicalPositionsAsync();

        // tells if a data container is loaded -----------------
        Task CheckDataIsLoaded();

        // change data ---------------------------------
        bool AreTherePendingChanges();

        Task SavePendingChanges();

        // pull data
        ISystemContext SystemContext { get; set; }

        IEntityList<IMechanicalPosition> DataList { get; }

        Task UpdateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);

        Task CreateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);

        /// <summary>
        /// Delete and the deleted marker are separate calls, so removing a position and flagging it
        /// are distinct choices for the caller.
        /// </summary>
        Task DeleteMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);

        Task SetMechanicalPositionAsDeletedAsync(IMechanicalPosition mechanicalPosition);

        Task SetMechanicalPositionAsNotDeletedAsync(IMechanicalPosition mechanicalPosition);
    }
}
