using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.ServerOperationResults;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Replies;
using Interfaces.Services.Systems;
using Optional;
using OnlineSOs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SystemServices.SystemsService {
    /// <summary>
    /// Class that implements the ISystemsService Interface.
    /// </summary>
    public class SystemsService : ISystemsService {
        /// <summary>
        /// Stores the Core Plugin's ClassFactory.
        /// </summary>
        private readonly IClassFactory _classFactory;

        /// <summary>
        /// Dispatcher for communications about Systems.
        /// </summary>
        private readonly ISystemsTransceiverDispatcher _systemsDispatcher;

        /// <summary>
        /// Dispatcher for communications with others.
        /// </summary>
        private readonly IOthersTransceiverDispatcher _othersDispatcher;

        /// <summary>
        /// Filled lazily by ServiceManager and not set in the constructor, so the service manager
        /// need not be ready when this service is built.
        /// </summary>
        private IServiceManager _serviceManager;
        /// <summary>
        /// Filled lazily by ApplicationContextService, which resolves it through the service
        /// manager on first use.
        /// </summary>
        private IApplicationContextService _applicationContextService;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="classFactory">Class Factory instance from the Core Plugin.</param>
        public SystemsService(IClassFactory classFactory) {
            _classFactory = classFactory;

            // A single transceiver supplies both dispatchers, so they share whatever connection
            // state it holds. This runs in the constructor, so a failure to generate the
            // transceiver makes construction itself fail.
            var transceiver = this.ClassFactory.General.Communications.GenerateTransceiver();
            _systemsDispatcher = transceiver.SystemsDispatcher;
            _othersDispatcher = transceiver.OthersDispatcher;
        }

        private IClassFactory ClassFactory => _classFactory;

        /// <summary>
        /// Resolves the service manager on first access and caches it. The lazy fill is not
        /// synchronized, so concurrent first calls may each resolve it; the last assignment wins.
        /// </summary>
        private IServiceManager ServiceManager {
            get {
                if (_serviceManager == null) {
                    _serviceManager = this.ClassFactory.Managers.ServiceManager();
                }
                return _serviceManager;
            }
        }

        /// <summary>
        /// Looks the application context service up once and caches it. If the lookup returns null,
        /// the next access looks it up again instead of keeping the null.
        /// </summary>
        private IApplicationContextService ApplicationContextService {
            get {
                if (_applicationContextService == null) {
                    _applicationContextService = this.ServiceManager.GetService<IApplicationContextService>();
                }

                return _applicationContextService;
            }
        }

        /// <summary>
        /// Reads the current installation on every access, so a switch of installation in the
        /// application context shows up in the next call. It throws if the context, its
        /// installation or the current installation is null at call time.
        /// </summary>
        private int IDInstallation => this.ApplicationContextService.Installation.CurrentInstallation.ID;

        #region ISystemsService
         
        /// <summary>
        /// Sets the system card version.
        /// </summary>
        /// <param name="cardId">Card number.</param>
        /// <param name="version">Version.</param>
        /// <returns>Response.</returns>
        public Task SetCardVersionAsync(string cardId, int version) {
            return _systemsDispatcher.SetCardVersionAsync(cardId, version);
        }

        /// <summary>
        /// Returns information about the system card.
        /// </summary>
        /// <param name="systemNo">System's serial number.</param>
        /// <returns>System's card information.</returns>
        public Task<Option<SystemIdCardInfo>> GetCardInfoAsync(string systemNo) {
            return _systemsDispatcher.GetCardInfoAsync(systemNo);
        }

        /// <summary>
        /// Returns a range of the Installation's Systems.
        /// </summary>
        /// <param name="installation">Installation.</param>
        /// <param name="rangeFrom">Range start.</param>
        /// <param name="rangeTo">Range end.</param>
        /// <returns>Systems.</returns>
        public ISystemsRangeInformation GetSystemsRangeByInstallation(IInstallation installation, int rangeFrom, int rangeTo) {
            return _systemsDispatcher.GetSystemsRangeByInstallation(installation, rangeFrom, rangeTo);
        }

        /// <summary>
        /// Returns the system with the specified ID.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <returns>System.</returns>
        public Task<ISystem> GetSystemByIDAsync(int idInstallation, int idSystem) {
            // Moves the synchronous dispatcher call onto a thread-pool thread so callers can await
            // it without blocking the calling thread. Exceptions from the lookup surface when the
            // task is awaited.
            return Task.Run(() => {
                return this.GetSystemByID(idInstallation, idSystem);
            });
        }

        /// <summary>
        /// Returns the system with the specified ID.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <returns>System.</returns>
        public ISystem GetSystemByID(int idInstallation, int idSystem) {
            // Synchronous call; it blocks the calling thread until the dispatcher returns.
            return _systemsDispatcher.GetSystemByID(idInstallation, idSystem);
        }

        /// <summary>
        /// Returns the system with the specified ID.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <returns>System.</returns>
        public ISystem GetSystemByIDFromMarking(int idInstallation, int idSystem) {
            // Goes through a separate dispatcher entry from GetSystemByID, so the two lookups may
            // return different results for the same IDs.
            return _systemsDispatcher.GetSystemByIDFromMarking(idInstallation, idSystem);
        }

        /// <summary>
        /// Saves a single field inside the System.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <param name="recordVersion">Record version.</param>
        /// <param name="idField">Field's ID.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New value.</param>
        /// <returns>System's record version.</returns>
        public Task<int> SetSystemFieldAsync(int idInstallation, int idSystem, int recordVersion, int idField, object oldValue, object newValue) {
            // The record version and the old value are passed along with the new value. The
            // returned record version is the one to pass on the next edit of the same system.
            return _systemsDispatcher.SetSystemFieldAsync(idInstallation, idSystem, recordVersion, idField, oldValue, newValue);
        }

        /// <summary>
        /// Saves the System's creation date.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <param name="recordVersion">Record version.</param>
        /// <param name="oldCreationDate">Old creation date.</param>
        /// <param name="newCreationDate">New creation date.</param>
        /// <returns>System's record version.</returns>
        public Task<int> SetSystemCreationDateAsync(int idInstallation, int idSystem, int recordVersion, DateTime oldCreationDate, DateTime newCreationDate) {
            // Carries the old date and the record version like the other field setters. Callers
            // should keep the returned version for later edits.
            return _systemsDispatcher.SetSystemCreationDateAsync(idInstallation, idSystem, recordVersion, oldCreationDate, newCreationDate);
        }

        /// <summary>
        /// Saves the System's image.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <param name="recordVersion">Record version.</param>
        /// <param name="oldImage">Old image.</param>
        /// <param name="newImage">New image.</param>
        /// <returns>System's record version.</returns>
        public Task<int> SetSystemImageAsync(int idInstallation, int idSystem, int recordVersion, object oldImage, object newImage) {
            // Images are passed as plain objects; any type checking is left to the dispatcher.
            return _systemsDispatcher.SetSystemImageAsync(idInstallation, idSystem, recordVersion, oldImage, newImage);
        }

        /// <summary>
        /// Saves the System's timezone.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <param name="recordVersion">Record version.</param>
        /// <param name="oldTimeZone">Old timezone.</param>
        /// <param name="newTimeZone">New timezone.</param>
        /// <returns>System's record version.</returns>
        public Task<int> SetSystemTimeZoneAsync(int idInstallation, int idSystem, int recordVersion, string oldTimeZone, string newTimeZone) {
            // The time zone is passed as a string in whatever form the dispatcher expects; it is
            // not parsed here.
            return _systemsDispatcher.SetSystemTimeZoneAsync(idInstallation, idSystem, recordVersion, oldTimeZone, newTimeZone);
        }

        /// <summary>
        /// Closes a system.
        /// </summary>
        /// <param name="idInstallation">Installation's ID.</param>
        /// <param name="idSystem">System's ID.</param>
        /// <returns>The closing results.</returns>
        public Task<ISystem> CloseSystemAsync(int idInstallation, int idSystem) {
            return _systemsDispatcher.CloseSystemAsync(idInstallation, idSystem);
        }

        /// <inheritdoc/>
        public async Task<Option<PublishingRequestToWaitForDto>> StopProcessingAsync(int installationId, int systemId) {
            // Returns an Option of the publishing request to wait for. An empty Option means there
            // is no request to follow. The result can later be polled with GetStopProcessingResult
            // using the request's ID.
            return await _systemsDispatcher.StopProcessingAsync(installationId, systemId);
        }

        /// <inheritdoc/>
        public async Task<Option<PublishingRequestToWaitForDto>> DeleteCustomerDataAsync(int installationId, int systemId) {
            // Like StopProcessingAsync, this hands back an optional publishing request to wait for
            // instead of finishing the deletion in place.
            return await _systemsDispatcher.DeleteCustomerDataAsync(installationId, systemId);
        }

        /// <inheritdoc/>
        public async Task<Option<IPublishingRequest>> GetStopProcessingResult(int publishingRequestId) {
            // Despite the name lacking the Async suffix, this awaits the dispatcher's async call.
            // An empty Option means no request result is available.
            return await _systemsDispatcher.GetStopProcessingResultAsync(publishingRequestId);
        }

        /// <summary>
        /// Creates a System based on provided data.
        /// </summary>
        /// <param name="newSystemInformation">New System data.</param>
        /// <param name="customerInformation">Current customer information.</param>
        /// <returns>Result of the system creation.</returns>
        public Task<ICreateSystemResult> CreateSystemAsync(INewSystemInformation newSystemInformation, INewSystemCustomerInformation customerInformation) {
            // The installation comes from the application context rather than a parameter, unlike
            // the other system calls, so a system is always created in whichever installation is
            // current when this runs.
            return _systemsDispatcher.CreateSystemAsync(this.IDInstallation, newSystemInformation, customerInformation);
        }

        /// <summary>
        /// Check if exist sys_cymenex in database.
        /// </summary>
        /// <param name="cymenex">The Marking key code .</param>
        /// <returns>Result true or false.</returns>
        public Task<bool> ExistsSystemCYMENEXAsync(string cymenex) {
            return _systemsDispatcher.ExistsSystemCYMENEXAsync(cymenex);
        }

        /// <summary>
        /// Checks if an ID Card number is already in use in the system.
        /// </summary>
        /// <param name="idCard">ID Card number.</param>
        /// <returns>True if the ID Card is already assigned.</returns>
        public Task<bool> IsIDCardAlreadyAssignedAsync(string idCard) {
            return _systemsDispatcher.IsIDCardAlreadyAssignedAsync(idCard);
        }

        /// <summary>
        /// Generate a new Pin Code Batch Line.
        /// </summary>
        /// <param name="idCard">ID Card number.</param>
        /// <returns>Result of the PIN code batch creation.</returns>
        public Task<ICreatePINCodeBatchResult> GenerateNewPINCodeBatchAsync(string idCard) {
            return _systemsDispatcher.GenerateNewPINCodeBatchAsync(idCard);
        }

        /// <summary>
        /// Opens a single System.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <returns>Opened System.</returns>
        public ISystem OpenSystem(int idInstallation, int idSystem) {
            // Synchronous, unlike most calls here; the caller's thread waits for the dispatcher.
            return _systemsDispatcher.OpenSystem(idInstallation, idSystem);
        }

        /// <summary>
        /// Deletes an active system.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        public Task DeleteSystemAsync(int idInstallation, int idSystem) {
            return _systemsDispatcher.DeleteSystemAsync(idInstallation, idSystem);
        }

        /// <summary>
        /// Opens a single System by ID Card.
        /// </summary>
        /// <param name="idCard">ID Card number.</param>
        /// <param name="cardVersion">Card version.</param>
        /// <returns>Result of opening the System.</returns>
        public Task<IOpenSystemByIDCardResult> OpenSystemByIDCard(string idCard, int cardVersion) {
            // Returns a task although the name has no Async suffix.
            return _systemsDispatcher.OpenSystemByIDCard(idCard, cardVersion);
        }

        /// <summary>
        /// Opens a single System by Order ID.
        /// </summary>
        /// <param name="orderId">Order ID.</param>
        /// <returns>Opened System, if any.</returns>
        public Task<Option<ISystem>> OpenSystemByOrderIdAsync(string orderId) {
            // An empty Option means no system was opened for the given order ID.
            return _systemsDispatcher.OpenSystemByOrderIdAsync(orderId);
        }

        /// <summary>
        /// Retrieves the users working with a system.
        /// </summary>
        /// <param name="idInstallation">Installation ID.</param>
        /// <param name="idSystem">System ID.</param>
        /// <param name="cymenex">The Marking key code.</param>
        /// <returns>List of users working with the system.</returns>
        public Task<List<IUserWorkingWithSystemInformation>> GetUsersWorkingWithSystemInformation(int idInstallation, int idSystem, string cymenex) {
            // The CYMENEX is passed alongside both IDs; the dispatcher decides how they are combined.
            return _systemsDispatcher.GetUsersWorkingWithSystemInformation(idInstallation, idSystem, cymenex);
        }

        /// <summary>
        /// Transfer system to selected reseller.
        /// </summary>
        /// <param name="fromReseller">Current resseler.</param>
        /// <param name="toReseller">Destination reseller.</param>
        /// <param name="transferAllSystem">Transfer all systems flag.</param>
        /// <param name="systemsID">Selected systems ID.</param>
        /// <param name="systemsCYMENEX">Selected systems CYMENEX.</param>
        /// <returns>Result of transfering process.</returns>
        public Task<List<ISystemNotTranfered>> TransferSystemToSelectedResellerAsync(int fromReseller, int toReseller, bool transferAllSystem, List<int> systemsID, List<string> systemsCYMENEX) {
            // The flag and both lists go to the dispatcher unchanged; how the flag interacts with
            // the lists is up to it. The returned list names the systems that were not
            // transferred.
            return _systemsDispatcher.TransferSystemToSelectedResellerAsync(fromReseller, toReseller, transferAllSystem, systemsID, systemsCYMENEX);
        }

        /// <summary>
        /// Searches markings.
        /// </summary>
        /// <param name="markingInformation">Information with markings to search for.</param>
        /// <returns>Results of the search.</returns>
        public Task<ISearchMarkingsResults> SearchMarkingsAsync(ISearchMarkingsInformation markingInformation) {
            return _systemsDispatcher.SearchMarkingsAsync(markingInformation);
        }
        #endregion
    }
}
