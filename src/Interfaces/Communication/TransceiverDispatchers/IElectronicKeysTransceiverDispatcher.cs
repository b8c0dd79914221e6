/*
 * Declares electronic key operations for a system. It covers paged and grouped reads by
 * KeysArrangement, lookup, field edits, and creating CLIQ GO keys, group keys or a batch. It also
 * covers deleting one key or all of a system's keys, update and creation from a whole object,
 * programming, and listing the keys to program. Reads, single lookups and single-key creation take
 * an ISystem; edits, deletes and batch creation take installation and system ids.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using OnlineSOs;
using Optional;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Misc;
using Types.Entities.Systems;
using Types.Programming;
using OnlineSOs.Entities;
using OnlineSOs.Messages.ElectronicKeys;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IElectronicKeysTransceiverDispatcher
    {
        /// <summary>
        /// Stops a load of the system's keys that is still running.
        /// </summary>
        void CancelLoad();

        RangeInformation<IElectronicKey> GetElectronicKeysRangeBySystem(KeysArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system);

        /// <summary>
        /// Uses the same arrangement and paging as the flat read, but each item is an
        /// ElementsGrouping of keys.
        /// </summary>
        RangeInformation<ElementsGrouping<IElectronicKey>> GetElectronicKeysGroupedRangeBySystem(KeysArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system);

        IElectronicKey GetElectronicKeyByID(int idElectronicKey, ISystem system);

        Task<int> SetElectronicKeyFieldAsync(int idInstallation, int idSystem, int idElectronicKey, int recordVersion, int idField, object oldValue,
            object newValue);

        Task<IElectronicKey> CreateNewCLIQGOElectronicKeyAsync(ISystem system);

        Task<IElectronicKey> CreateNewElectronicKeyAsync(int idGroup, ISystem system);

        /// <summary>
        /// isCliqConnect is one flag for the whole batch of howManyElectronicKeys keys in the given
        /// group.
        /// </summary>
        Task<int> CreateElectronicKeysRangeAsync(int idInstallation, int idSystem, int idGroup, int howManyElectronicKeys, bool isCliqConnect);

        Task DeleteElectronicKeyAsync(int idInstallation, int idSystem, int idElectronicKey);

        /// <summary>
        /// removeFullAccessForDynamicKeys is passed along with reprogramKey, and marking may be
        /// none.
        /// </summary>
        Task<IElectronicKeyProgrammingResult> ProgramElectronicKeyAsync(
            int idElectronicKey, Option<string> marking, bool reprogramKey, bool removeFullAccessForDynamicKeys, ISystem system);

        /// <summary>
        /// The keys to program come back in a SortedSet, so they are ordered by the set's comparer,
        /// and a key cannot appear twice.
        /// </summary>
        Task<SortedSet<ProgrammingElectronicKey>> GetElectronicKeysToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId);

        Task<IEntityList<IElectronicKey>> GetAllElectronicKeysByIDSystemAsync(int idInstallation, int idSystem);

        Task UpdateElectronicKeyAsync(IElectronicKey electronicKey);

        /// <summary>
        /// Removes every electronic key of the system in one call.
        /// </summary>
        Task DeleteElectronicKeysBySystemAsync(int idInstallation, int idSystem);

        Task CreateElectronicKeyAsync(IElectronicKey electronicKey);
    }
}
