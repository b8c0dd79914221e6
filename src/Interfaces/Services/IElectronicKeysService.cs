/*
 * Declares electronic key operations: range queries, lookups, field edits, CLIQ GO and group-bound
 * creation, bulk creation, deletion and programming, plus queries by key group or mechanical
 * position. A second set works on whole IElectronicKey objects: loading, creating, updating,
 * marking as deleted or not deleted, and saving pending changes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using Interfaces.Programming;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using Optional;
using Optional.Collections;
using Types.Programming;

namespace Interfaces.Services
{
    using Collections;
    using Entities.EntityRanges;

    public interface IElectronicKeysService
    {
        IElectronicKeysRangeInformation GetElectronicKeysRangeBySystem(int rangeFrom, int rangeTo);

        Task<IElectronicKey> GetElectronicKeyByIDAsync(int idElectronicKey);

        IElectronicKey GetElectronicKeyByID(int idElectronicKey);

        Task<int> SetElectronicKeyFieldAsync(int idElectronicKey, int recordVersion, int idField, object oldValue, object newValue);

        Task<IElectronicKey> CreateNewCLIQGOElectronicKeyAsync();

        Task<IElectronicKey> CreateNewElectronicKeyAsync(int idGroup);

        /// <summary>
        /// Takes a group, a quantity and an isCliqConnect flag, as CreateNormalCKeyRangeAsync does.
        /// </summary>
        Task<int> CreateElectronicKeysRangeAsync(int idGroup, int quantity, bool isCliqConnect);

        Task DeleteElectronicKeyAsync(int idElectronicKey);

        /// <summary>
        /// marking is optional; removeFullAccessForDynamicKeys has no default, while reprogramKey
        /// defaults to false.
        /// </summary>
        Task<IElectronicKeyProgrammingResult> ProgramElectronicKeyAsync(int idElectronicKey, Option<string> marking, bool removeFullAccessForDynamicKeys, bool reprogramKey = false);

        Task<SortedSet<ProgrammingElectronicKey>> GetElectronicKeysToProgramAsync();

        Task LoadElectronicKeys();

        /// <summary>
        /// Synchronous check, paired with the async SavePendingChanges below.
        /// </summary>
        bool AreTherePendingChanges();

        Task SavePendingChanges();

        Task<int> CountElectronicKeysByKeyGroupAsync(int idKeyGroup);

        Task<IEntityView<IElectronicKey>> GetElectronicKeysByKeyGroupAsync(int keyGroupId);

        Task<IEntityView<IElectronicKey>> GetElectronicKeysByMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);

        Task<IEntityView<IElectronicKey>> GeAllElectronicKeys();

        Task UpdateElectronicKeyAsync(IElectronicKey electronicKey);

        Task CreateElectronicKeyAsync(IElectronicKey electronicKey);

        /// <summary>
        /// Deletion flags are set per key here, or in bulk by key group or mechanical position
        /// below.
        /// </summary>
        Task SetElectronicKeyAsDeletedAsync(IElectronicKey electronicKey);

        Task SetElectronicKeyAsNotDeletedAsync(IElectronicKey electronicKey);

        Task SetElectronicKeysAsDeletedByKeyGroupAsync(IKeyGroup keyGroup);

        Task SetElectronicKeysAsDeletedByMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);

        /// <summary>
        /// The key count is offered in both async and sync form.
        /// </summary>
        Task<int> GetNumElectronicKeysAsync();

        int GetNumElectronicKeys();

        /// <summary>
        /// Lock checks mirror the bulk deletion filters: by key group or by mechanical position.
        /// </summary>
        Task<bool> HasElectronicKeysLockedByKeyGroupAsync(IKeyGroup keyGroup);

        Task<bool> HasElectronicKeysLockedByMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);
    }
}
