using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Services.Replies;
using Interfaces.Services.Systems;
using Interfaces.Misc;

using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ServerOperationResults;
using Optional;
using OnlineSOs;
using Interfaces.Entities.PublishingRequests;

namespace Interfaces.Services
{
    /// <summary>
    /// Service to work with systems.
    /// </summary>
    public interface ISystemsService
    {
        /// <summary>
        /// Gets the systems by installation.
        /// </summary>
        /// <param name="installation">The installation.</param>
        /// <param name="rangeFrom">Start of range.</param>
        /// <param name="rangeTo">End of range.</param>
        /// <returns>The systems range by installation.</returns>
        ISystemsRangeInformation GetSystemsRangeByInstallation ( IInstallation installation , int rangeFrom , int rangeTo );

        /// <summary>
        /// Gets the system by identifier.
        /// </summary>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="idSystem">The system identifier.</param>
        /// <returns>The system.</returns>
        Task<ISystem> GetSystemByIDAsync ( int idInstallation , int idSystem );

        /// <summary>
        /// Gets the system by identifier.
        /// </summary>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="idSystem">The system identifier.</param>
        /// <returns>The system.</returns>
        ISystem GetSystemByID ( int idInstallation , int idSystem );

        /// <summary>
        /// Gets the system by identifier from marking.
        /// </summary>
        /// <remarks>
        /// It only gets basic information:
        /// <code>
        /// ID
        /// RecordVersion
        /// Marking
        /// CreationDate
        /// TechnicalInformation
        /// </code>
        /// </remarks>
        /// <param name="idInstallation">The system's installation identifier.</param>
        /// <param name="idSystem">The system identifier number.</param>
        /// <returns>The system with basic information.</returns>
        ISystem GetSystemByIDFromMarking ( int idInstallation , int idSystem );

        /// <summary>
        /// Sets a new value to a system field.
        /// </summary>
        /// <param name="idInstallation">Installation identifier.</param>
        /// <param name="idSystem">System identifier number.</param>
        /// <param name="recordVersion">System record version.</param>
        /// <param name="idField">Identifier of the field to be changed.</param>
        /// <param name="oldValue">Current value of the field</param>
        /// <param name="newValue">New value of the new field.</param>
        /// <returns>The operation result.</returns>
        Task<int> SetSystemFieldAsync ( int idInstallation , int idSystem , int recordVersion , int idField , object oldValue , object newValue );

        /// <summary>
        /// Sets the system's creation date.
        /// </summary>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="idSystem">The system identifier.</param>
        /// <param name="recordVersion">The record version.</param>
        /// <param name="oldCreationDate">Old creation date.</param>
        /// <param name="newCreationDate">New creation date.</param>
        /// <returns>If change succeded the new integrity value of the system will be returned else 0.</returns>
        Task<int> SetSystemCreationDateAsync ( int idInstallation , int idSystem , int recordVersion , System.DateTime oldCreationDate , System.DateTime newCreationDate );

        /// <summary>
        /// Sets the system's time zone.
        /// </summary>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="idSystem">The system identifier.</param>
        /// <param name="recordVersion">The record version.</param>
        /// <param name="oldTimeZone">Old time zone.</param>
        /// <param name="newTimeZone">New time zone.</param>
        /// <returns>If change succeded the new integrity value of the system will be returned else 0.</returns>
        Task<int> SetSystemTimeZoneAsync ( int idInstallation , int idSystem , int recordVersion , string oldTimeZone , string newTimeZone );

        /// <summary>
        /// Close the opened system.
        /// </summary>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="idSystem">The system identifier.</param>
        /// <returns>The system.</returns>
        Task<ISystem> CloseSystemAsync ( int idInstallation , int idSystem );

        /// <summary>
        /// Sets the system image.
        /// </summary>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="idSystem">The system identifier.</param>
        /// <param name="recordVersion">The record version.</param>
        /// <param name="oldImage">Old image path.</param>
        /// <param name="newImage">New image path.</param>
        /// <returns>If change succeded the new integrity value of the system will be returned else 0.</returns>
        Task<int> SetSystemImageAsync ( int idInstallation , int idSystem , int recordVersion , object oldImage , object newImage );

        /// <summary>
        /// Creates the system.
        /// </summary>
        /// <param name="newSystemInformation">New system information.</param>
        /// <param name="customerInformation">Customer information.</param>
        /// <returns>The operation result.</returns>
        Task<ICreateSystemResult> CreateSystemAsync ( INewSystemInformation newSystemInformation , INewSystemCustomerInformation customerInformation );

        /// <summary>
        /// Checks if a system exists with the specified CYMENEX.
        /// </summary>
        /// <param name="cymenex">The CYMENEX.</param>
        /// <returns>True if exists, false otherwise.</returns>
        Task<bool> ExistsSystemCYMENEXAsync ( string cymenex );

        /// <summary>
        /// Checks if an ID card is already assigned.
        /// </summary>
        /// <param name="idCard">The ID Card.</param>
        /// <returns>True if an ID Card is already assigned, false otherwise.</returns>
        Task<bool> IsIDCardAlreadyAssignedAsync ( string idCard );

        /// <summary>
        /// Generates a new PIN CODE batch.
        /// </summary>
        /// <param name="idCard">The system's ID card.</param>
        /// <returns>The operation result.</returns>
        Task<ICreatePINCodeBatchResult> GenerateNewPINCodeBatchAsync ( string idCard );

        /// <summary>
        /// Opens the system with the proporcioned IDs.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <returns>The system.</returns>
        ISystem OpenSystem ( int idInstallation , int idSystem );

        /// <summary>
        /// Opens a system with the selected, by its ID Card.
        /// </summary>
        /// <param name="idCard">System's ID Card.</param>
        /// <returns>The operation result.</returns>
        Task<IOpenSystemByIDCardResult> OpenSystemByIDCard ( string idCard , int cardVersion );

        /// <summary>
        /// Opens the system by the publishing orderId.
        /// </summary>
        /// <param name="orderId">The orderId.</param>
        /// <returns>The system.</returns>
        Task<Option<ISystem>> OpenSystemByOrderIdAsync ( string orderId );

        /// <summary>
        /// Gets a list of users working with the given system.
        /// </summary>
        /// <param name="idInstallation">The installation ID of the system.</param>
        /// <param name="idSystem">The system ID of the system to query.</param>
        /// <param name="cymenex">The system CYMENEX of the system to query.</param>
        /// <returns>Returns a list of users currently working with the given system.</returns>
        Task<List<IUserWorkingWithSystemInformation>> GetUsersWorkingWithSystemInformation ( int idInstallation , int idSystem , string cymenex );

        /// <summary>
        /// Deletes the system.
        /// </summary>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="idSystem">The system identifier.</param>
        /// <returns>Nothing.</returns>
        Task DeleteSystemAsync ( int idInstallation , int idSystem );

        /// <summary>
        /// Transfer a system from an installation to another installation.
        /// </summary>
        /// <param name="fromReseller">The installation identifier that owns the system.</param>
        /// <param name="toReseller">The installation identifier in which the system will be transfered.</param>
        /// <param name="transferAllSystem">A boolean indicating if all of the systems must be transfered.If true the systemsId collection will not be used.</param>
        /// <param name="systemsID">A collection of the systems identifiers.If the parameter transferAllSystem is true, this collection will not be used.</param>
        /// <returns>A collection of the systems that could not be transfered.</returns>
        Task<List<ISystemNotTranfered>> TransferSystemToSelectedResellerAsync ( int fromReseller , int toReseller, bool transferAllSystem , List<int> systemsID , List<string> systemsCYMENEX );

        /// <summary>
        /// Search for markings.
        /// </summary>
        /// <param name="markingInformation">The marking to search information..</param>
        /// <returns>The markings.</returns>
        Task<ISearchMarkingsResults> SearchMarkingsAsync ( ISearchMarkingsInformation markingInformation);

        /// <summary>
        /// Gets the IDCardVersion information from server.
        /// </summary>
        /// <param name="systemNo">The system number to get.</param>
        /// <returns>ID card information.</returns>
        Task<Option<SystemIdCardInfo>> GetCardInfoAsync (string systemNo);

        /// <summary>
        /// SHows a dialog with a warning for the publishing processing and creates a stop processing request by installationID and systemID.
        /// </summary>
        /// <param name="installationId">The system installation identifier.</param>
        /// <param name="systemId">the system indentifier.</param>
        /// <returns>option IPublishingRequest.</returns>
        Task<Option<PublishingRequestToWaitForDto>> StopProcessingAsync ( int installationId , int systemId );

        /// <summary>
        /// Gets the stop publishing processing result by id.
        /// </summary>
        /// <param name="publishingRequestId">The publishing request identifier.</param>
        /// <returns>Option IPublishingRequest</returns>
        Task<Option<IPublishingRequest>> GetStopProcessingResult ( int publishingRequestId );

        /// <summary>
        /// Deletes customer data asynchronously.
        /// <param name="installationId">The system installation identifier.</param>
        /// <param name="systemId">the system indentifier.</param>
        /// </summary>
        Task<Option<PublishingRequestToWaitForDto>> DeleteCustomerDataAsync ( int installationId , int systemId );

        /// <summary>
        /// Assigns a new version to the card.
        /// </summary>
        /// <param name="cardId">The card identifier.</param>
        /// <param name="version">The version.</param>
        /// <returns>Nothing.</returns>
        Task SetCardVersionAsync(string cardId, int version);
    }
}
