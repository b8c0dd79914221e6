/*
 * Declares key-group operations for a system: ranged and paged reads, single lookups, field and
 * type edits, creation, deletion and a cancellable load. Edits take the record version the caller
 * holds along with old and new values, and return an int. Paged reads take a page index, a page
 * size, optional sorting and an optional filter string.
 */
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;
using Types.Entities.Systems;
using Optional;
using OnlineSOs;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Enumerations;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IKeyGroupsTransceiverDispatcher
	{
		/// <summary>
		/// Stops a load of the system's key groups that is still running.
		/// </summary>
		void CancelLoad();
		IKeyGroupsRangeInformation GetKeyGroupsRangeBySystem(int rangeFrom, int rangeTo, ISystem system);
		IKeyGroup GetKeyGroupByID(int idKeyGroup, ISystem system);
		Task<int> SetKeyGroupFieldAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, int idField, object oldValue, object newValue);
		Task<int> ChangeKeyGroupTypeAsync(int idInstallation, int idSystem, int idKeyGroup, int recordVersion, KeyGroupType oldKeyGroupType, KeyGroupType newKeyGroupType);
		Task<IKeyGroup> CreateKeyGroupAsync(ISystem system);
		Task<int> CreateKeyGroupsRangeAsync(int idInstallation, int idSystem, int howManyKeygroups);
		Task<int> DeleteKeyGroupAsync(int idInstallation, int idSystem, int idKeyGroup);
		Task<IEntityList<IKeyGroup>> GetAllKeyGroupsByIDSystemAsync(int idInstallation, int idSystem);
		Task UpdateKeyGroupAsync(IKeyGroup keyGroup);
		/// <summary>
		/// Sorting is a nullable value and filter an Option, so either may be absent.
		/// </summary>
		RangeInformation<IKeyGroup> GetGroupsRangeBySystem(ISystem system, PageIndex pageIndex, int pageSize, Sorting<GroupSortingField>? sorting, Option<string> filter);
	}
}
