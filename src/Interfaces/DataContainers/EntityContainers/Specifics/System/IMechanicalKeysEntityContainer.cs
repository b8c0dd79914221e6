/*
 * Exposes mechanical keys through a DataList with load, loaded-check, pending-change and save
 * calls; the only per-item call clears the deleted mark.
 */
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface IMechanicalKeysEntityContainer
    {
        void ClearData();

        // container loading methods -----------------
        Task LoadMechanicalKeysAsync();

        // tells if a data container is loaded -----------------
        Task CheckDataIsLoaded();

        // change data ---------------------------------
        bool AreTherePendingChanges();

        Task SavePendingChanges();

        // pull data
        ISystemContext SystemContext { get; set; }

        /// <summary>
        /// A read-only property; items are reached through this list rather than by id.
        /// </summary>
        IEntityList<IMechanicalKey> DataList { get; }

        Task SetKeyAsNotDeletedAsync(IMechanicalKey mechanicalKey);
    }
}
