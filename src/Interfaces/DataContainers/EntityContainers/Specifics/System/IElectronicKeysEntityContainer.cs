/*
 * Declares electronic key storage for a system in two layers. One layer holds id-based calls for
 * lookup, field updates, creation, ranged creation, deletion and programming. The other is a
 * DataList reached through load, loaded-check, pending-change and save calls, plus create, update
 * and deleted/not-deleted marking that take the whole IElectronicKey.
 */
using Interfaces.Entities.Systems;
using System.Threading.Tasks;
using Interfaces.Services;
using Interfaces.Programming;
using Optional;
using System.Collections.Generic;
using Types.Programming;
using Interfaces.Collections;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface IElectronicKeysEntityContainer
    {
        IElectronicKey GetElectronicKeyByID(int idElectronicKey, ISystem system);

        Task<int> SetElectronicKeyFieldAsync(int idInstallation, int idSystem, int idElectronicKey, int recordVersion, int idField, object oldValue, object newValue);

        /// <summary>
        /// CLIQ GO keys are created without a group id, while the other creation calls take
        /// idGroup.
        /// </summary>
        Task<IElectronicKey> CreateNewCLIQGOElectronicKeyAsync(ISystem system);

        Task<IElectronicKey> CreateNewElectronicKeyAsync(int idGroup, ISystem system); 

        /// <summary>
        /// Creates howManyElectronickeys keys in one group, with isCliqConnect passed through, and
        /// returns an int.
        /// </summary>
        Task<int> CreateElectronicKeysRangeAsync(int idInstallation, int idSystem, int idGroup, int howManyElectronickeys, bool isCliqConnect);

        Task DeleteElectronicKeyAsync(int idInstallation, int idSystem, int idElectronicKey);

        Task<IElectronicKeyProgrammingResult> ProgramElectronicKeyAsync(
            int idElectronicKey,
            Option<string> marking,
            bool reprogramKey,
            bool removeFullAccessForDynamicKeys,
            ISystem system);

        /// <summary>
        /// Returned as a SortedSet, so the keys to program come back ordered by
        /// ProgrammingElectronicKey's comparison and without duplicates.
        /// </summary>
        Task<SortedSet<ProgrammingElectronicKey>> GetElectronicKeysToProgramAsync(
            int idInstallation,
            int idSystem,
            Option<string> orderExternalId);

        void ClearData();

        Task LoadElectronicKeysAsync();

        // tells if a data container is loaded -----------------
        Task CheckDataIsLoaded();

        // change data ---------------------------------
        bool AreTherePendingChanges();

        Task SavePendingChanges();

        // pull data
        ISystemContext SystemContext { get; set; }

        IEntityList<IElectronicKey> DataList { get; }

        Task UpdateElectronicKeyAsync(IElectronicKey electronicKey);

        Task CreateElectronicKeyAsync(IElectronicKey electronicKey);

        Task SetElectronicKeyAsDeletedAsync(IElectronicKey electronicKey);

        Task SetElectronicKeyAsNotDeletedAsync(IElectronicKey electronicKey);
    }
}
