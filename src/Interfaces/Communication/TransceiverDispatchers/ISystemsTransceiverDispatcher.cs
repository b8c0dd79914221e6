/*
 * Declares the system-level calls: ranged and paged listing per installation, lookups by id, edits
 * of fields, image, time zone and creation date, opening and closing, creation and deletion. It
 * also covers transfer between resellers, ID-card and PIN-code batch handling, marking search, and
 * stop-processing and customer-data deletion requests. Edits take the record version the caller
 * holds plus old and new values, and return an int. Stop-processing and customer-data deletion
 * each return an optional publishing request to wait for, whose result is read through
 * GetStopProcessingResultAsync by id.
 */
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Services.Replies;
using Interfaces.ServerOperationResults;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Services.Systems;
using Optional;
using OnlineSOs;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using Interfaces.Misc;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface ISystemsTransceiverDispatcher
	{
		void CancelLoad();
		ISystemsRangeInformation GetSystemsRangeByInstallation(IInstallation installation, int rangeFrom, int rangeTo);
		/// <summary>
		/// Paged variant: sorting is a nullable value and filter an Option, so either may be
		/// absent.
		/// </summary>
		RangeInformation<ISystem> GetSystemsRange(IInstallation installation, PageIndex pageIndex, int pageSize, Sorting<SystemSortingField>? sorting, Option<string> filter);
		Task<int> SetSystemFieldAsync(int idInstallation, int idSystem, int recordVersion, int idField, object oldValue, object newValue);
		Task<ISystem> GetSystemByIDAsync(int idInstallation, int idSystem);
		/// <summary>
		/// Synchronous counterpart of GetSystemByIDAsync with the same parameters.
		/// </summary>
		ISystem GetSystemByID(int idInstallation, int idSystem);
		ISystem GetSystemByIDFromMarking(int idInstallation, int idSystem);
		Task<int> SetSystemImageAsync(int idInstallation, int idSystem, int recordVersion, object oldImage, object newImage);
		Task<int> SetSystemTimeZoneAsync(int idInstallation, int idSystem, int recordVersion, string oldTimeZone, string newTimeZone);
		Task<int> SetSystemCreationDateAsync(int idInstallation, int idSystem, int recordVersion, DateTime oldCreationDate, DateTime newCreationDate);
		ISystem OpenSystem(int idInstallation, int idSystem);
		/// <summary>
		/// Closing returns a system object asynchronously, while OpenSystem is synchronous.
		/// </summary>
		Task<ISystem> CloseSystemAsync(int idInstallation, int idSystem);
		Task<ICreateSystemResult> CreateSystemAsync(int idInstallation, INewSystemInformation newSystemInformation, INewSystemCustomerInformation customerInformation);
		Task<bool> ExistsSystemCYMENEXAsync(string cymenex);
		/// <summary>
		/// Takes a card version along with the card id; SetCardVersionAsync stores a version for a
		/// card id.
		/// </summary>
		Task<IOpenSystemByIDCardResult> OpenSystemByIDCard(string idCard, int cardVersion);
		Task<bool> IsIDCardAlreadyAssignedAsync(string idCard);
		Task<ICreatePINCodeBatchResult> GenerateNewPINCodeBatchAsync(string idCard);
		Task<System.Collections.Generic.List<IUserWorkingWithSystemInformation>> GetUsersWorkingWithSystemInformation(int idInstallation, int idSystem, string cymenex);
		Task DeleteSystemAsync(int idInstallation, int idSystem);
		/// <summary>
		/// When transferAllSystem is set, every system is moved; otherwise only the listed ids and
		/// CYMENEX values are moved. Systems that could not be moved are returned.
		/// </summary>
		Task<List<ISystemNotTranfered>> TransferSystemToSelectedResellerAsync(int fromReseller, int toReseller, bool transferAllSystem, List<int> systemsID, List<string> systemsCYMENEX);
		Task<ISearchMarkingsResults> SearchMarkingsAsync(ISearchMarkingsInformation markingInformation);
		Task SetCardVersionAsync(string cardId, int version);
		/// <summary>
		/// Returns an Option, so callers must handle a system number with no card info.
		/// </summary>
		Task<Option<SystemIdCardInfo>> GetCardInfoAsync(string systemNo);
		Task<Option<PublishingRequestToWaitForDto>> StopProcessingAsync(int installationId, int systemId);
		Task<Option<IPublishingRequest>> GetStopProcessingResultAsync(int publishingRequestId);
		Task<Option<PublishingRequestToWaitForDto>> DeleteCustomerDataAsync(int installationId, int systemId);
		Task<Option<ISystem>> OpenSystemByOrderIdAsync(string orderId);
	}
}
