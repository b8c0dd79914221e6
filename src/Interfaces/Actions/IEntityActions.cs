/*
 * Declares entity actions: changing the locking state, deleting the current selection within a
 * system context, and, awaited, marking one entity as not deleted. Both the selection and that
 * entity are typed as object.
 */
using Interfaces.Entities.Misc;
using Interfaces.Services;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface IEntityActions
    {
        void ChangeEntityLockingsState(IEntityLockings entityLockings);
        void DeleteSelectedEntities(ISystemContext systemContext, ObservableCollection<object> selectedEntities);
        Task SetEntityAsNotDeleted(ISystemContext systemContext, object item);
    }
}
