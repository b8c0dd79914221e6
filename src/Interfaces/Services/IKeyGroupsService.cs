using Interfaces.Collections;

using System.Threading.Tasks;

using Interfaces.Entities.Systems;
using Interfaces.Entities.EntityRanges;

using Types.Entities.Systems;

namespace Interfaces.Services
{
    /// <summary>
    /// Service to work with key groups.
    /// </summary>
    public interface IKeyGroupsService
    {
        /// <summary>
        /// Gets the key groups by installation.
        /// </summary>
        /// <param name="rangeFrom">Start of range.</param>
        /// <param name="rangeTo">End of range.</param>
        /// <returns>The key groups by installation.</returns>
        IKeyGroupsRangeInformation GetKeyGroupsRangeBySystem ( int rangeFrom , int rangeTo );

        /// <summary>
        /// Gets the key group by id.
        /// </summary>
        /// <param name="idKeyGroup">The id key group.</param>
        Task<IKeyGroup> GetKeyGroupByIDAsync ( int idKeyGroup );

        /// <summary>
        /// Gets the key group by ID.
        /// </summary>
        /// <param name="idKeyGroup">The ID key group.</param>
        /// <param name="countElectronicKeys">If <c>true</c> the electronic keys of the <see cref="IKeyGroup"/> will be calculated.</param>
        /// <returns>The key group.</returns>
        /// <exception cref="Interfaces.Exceptions.EntityNotFoundException">KeyGroup</exception>
        IKeyGroup GetKeyGroupByID ( int idKeyGroup , bool countElectronicKeys = false );

        /// <summary>
        /// Sets a new value to a key group field.
        /// </summary>
        /// <param name="idKeyGroup">Key group identifier.</param>
        /// <param name="recordVersion">The key group recordVersion.</param>
        /// <param name="idField">Identifier of the field to be changed.</param>
        /// <param name="oldValue">Current value of the field</param>
        /// <param name="newValue">New value of the new field.</param>
        /// <returns>The operation result.</returns>
        Task<int> SetKeyGroupFieldAsync ( int idKeyGroup , int recordVersion , int idField , object oldValue , object newValue );

        /// <summary>
        /// Changes the type of the key group.
        /// </summary>
        /// <param name="idKeyGroup">The id key group.</param>
        /// <param name="recordVersion">The record version.</param>
        /// <param name="oldKeyGroupType">Old type of the key group.</param>
        /// <param name="newKeyGroupType">New type of the key group.</param>
        /// <returns>If change succeded the new integrity value of the key group will be returned else 0.</returns>
        Task<int> ChangeKeyGroupTypeAsync ( int idKeyGroup , int recordVersion , KeyGroupType oldKeyGroupType , KeyGroupType newKeyGroupType );

        /// <summary>
        /// Create a new key group in the key group table.
        /// </summary>
        /// <returns>The key group created.</returns>
        Task<IKeyGroup> CreateKeyGroupAsync ( );

        /// <summary>
        /// Create a range of key groups.
        /// </summary>
        /// <param name="howManyKeyGroups">Amount of key groups to be created.</param>
        /// <returns>The amount of key groups created.</returns>
        Task<int> CreateKeyGroupsRangeAsync ( int howManyKeyGroups );

        /// <summary>
        /// Delete a key group.
        /// </summary>
        /// <param name="idKeyGroup">Key group ID.</param>
        Task<int> DeleteKeyGroupAsync ( int idKeyGroup );

        /// <summary>
        /// Load local Key Groups.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task LoadKeyGroups ( );

        /// <summary>
        /// Checks changes that haven't been saved yet.
        /// </summary>
        /// <returns>True if there are pending changes. False in the other case.</returns>
        bool AreTherePendingChanges ( );

        /// <summary>
        /// Save all changes to the system file.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task SavePendingChanges ( );

        /// <summary>
        /// Set keyGroup as not deleted, fires when the user saves the System.
        /// </summary>
        /// <param name="keyGroup">KeyGroup that will be restored</param>
        /// <returns>Nothing</returns>
        Task SetKeyGroupAsNotDeletedAsync ( IKeyGroup keyGroup );
    }
}
