/*
 * Declares key group operations: changing the KeyGroupType with old and new values, field writes
 * and reads, card display, single or ranged creation, and deletion by group id.
 */
using Interfaces.Entities.Systems;
using Interfaces.GetFieldResults;
using System.Threading.Tasks;
using Types.Entities.Systems;
using Types.General;

namespace Interfaces.Actions.SystemActions
{
    public interface IKeyGroupsActions
    {
        /// <summary>
        /// Type changes have their own member rather than going through UpdateKeyGroupFieldAsync.
        /// </summary>
        Task ChangeKeyGroupTypeAsync(IKeyGroup keyGroup, int idKeyGroup, KeyGroupType oldKeyGroupType, KeyGroupType newKeyGroupType);
        Task UpdateKeyGroupFieldAsync(IKeyGroup keyGroup, int idKeyGroup, int idField, object oldValue, object newValue);
        void ShowKeyGroupCard(IKeyGroup keyGroup, UIBehaviour behaviour);
        IGetKeyGroupFieldResult GetKeyGroupField(int idInstallation, int idSystem, int idKeyGroup, int idField);
        Task CreateKeyGroupAsync();
        Task CreateKeyGroupsRangeAsync(int quantity);
        Task DeleteKeyGroupAsync(int groupId);
    }
}
