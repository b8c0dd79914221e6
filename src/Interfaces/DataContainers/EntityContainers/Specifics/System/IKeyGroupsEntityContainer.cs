/*
 * Declares key group storage for a system. It offers id-based reads, field updates, type changes,
 * creation and deletion. Alongside these is a DataList layer with load, loaded-check,
 * pending-change and save calls and deleted/not-deleted marking of IKeyGroup objects.
 */
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using System.Threading.Tasks;
using Types.Entities.Systems;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface IKeyGroupsEntityContainer
    {
        void ClearData();

        IKeyGroupsRangeInformation GetKeyGroupsRangeBySystem(int rangeFrom, int rangeTo, ISystem system);

        IKeyGroup GetKeyGroupByID(int idKeyGroup, ISystem system);

        Task<int> SetKeyGroupFieldAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, int idField, object oldValue, object newValue);

        /// <summary>
        /// Type changes have their own call, which takes typed old and new KeyGroupType values
        /// instead of an idField and object values.
        /// </summary>
        Task<int> ChangeKeyGroupTypeAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, KeyGroupType oldKeyGroupType, KeyGroupType keyGroupType);

        Task<IKeyGroup> CreateKeyGroupAsync(ISystem system);

        Task<int> CreateKeyGroupsRangeAsync(int idInstallation, int idSystem, int howManyKeygroups);

        /// <summary>
        /// Deletion returns an int here, while the other delete calls in these containers return a
        /// plain Task.
        /// </summary>
        Task<int> DeleteKeyGroupAsync(int idInstallation, int idSystem, int idKeyGroup);

        // Loading methods ///////////////////////////////////

        Task LoadKeyGroupsAsync();

        // Indicates whether a data container is expected to be populated
        Task CheckDataIsLoaded();

        // Changes management //////////
        bool AreTherePendingChanges();

        Task SavePendingChanges();

        // Pull data/objects from the data container /////////////////////////////
        ISystemContext SystemContext { get; set; }

        IEntityList<IKeyGroup> DataList { get; }

        Task UpdateKeyGroupAsync(IKeyGroup keyGroup);

        Task SetKeyGroupAsDeletedAsync(IKeyGroup keyGroup);

        Task SetKeyGroupAsNotDeletedAsync(IKeyGroup keyGroup);
    }
}
