/*
 * Declares actions on systems as a whole. These cover editing system and customer fields;
 * creating, deleting, opening and closing systems; showing system cards and information cards;
 * transferring systems between resellers; and stopping or deleting customer data. Field edits
 * share one shape: installation and entity ids plus the old and new values. Opening has several
 * entry points, and BeginOpenSystem returns an ISystemContext, the type that BeginCloseSystemAsync
 * and ChangeActiveSystem take. Removing customer data returns an optional publishing request id,
 * and GetPublishingRequestAsync takes such an id.
 */
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using System;
using System.Threading.Tasks;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using Interfaces.GetFieldResults;
using System.Collections.Generic;
using Interfaces.Misc;
using Optional;
using Interfaces.Entities.PublishingRequests;
using Types;
using Types.General;
using Types.Entities.Misc;
using Interfaces.Entities.General;
using Interfaces.Services.Replies;
using Interfaces.Entities.Misc.System;
using Types.SetupOptions;

namespace Interfaces.Actions
{
    public interface ISystemsActions
    {
        /// <summary>
        /// This is the generic field edit: idField picks the field, and both values are passed as
        /// untyped object.
        /// </summary>
        Task UpdateSystemFieldAsync(ISystem system, int idInstallation, int idSystem, int idField, object oldValue, object newValue);
        /// <summary>
        /// An image edit also passes a recordVersion, which the generic field edit does not.
        /// </summary>
        Task SetSystemImageAsync(ISystem system, int idInstallation, int idSystem, int recordVersion, object oldImage, object newImage);
        Task UpdateSystemCreationDateAsync(ISystem system, int idInstallation, int idSystem, DateTime oldValue, DateTime newValue);
        /// <summary>
        /// Along with the old and new time zone it passes a gmt string, as
        /// ITimeZoneActions.AssignTimeZone does.
        /// </summary>
        Task UpdateSystemTimeZoneAsync(ISystem system, int idInstallation, int idSystem, string oldTimeZone, string newTimeZone, string gmt);
        /// <summary>
        /// countryCode is optional and defaults to an empty string.
        /// </summary>
        Task UpdateCustomerFieldAsync(ICustomer customer, int idInstallation, int idCustomer, int idField, object oldValue, object newValue, string countryCode = "");
        /// <summary>
        /// Returns an ISystem, and the customer and the IDCard string are passed together with the
        /// system to create.
        /// </summary>
        Task<ISystem> CreateSystemAsync(ISystem system, ICustomer customer, string IDCard);
        Task DeleteSelectedSystem(ISystem system);
        // Systems
        void TryToOpenSystem(ISystem system);
        Task TryToOpenSystemWithMagneticCard();
        void BeginOpenSystemByOrderId();
        ISystemContext BeginOpenSystem(ISystem system);        
        Task CloseCurrentSystemAsync();
        /// <summary>
        /// Takes the context to close, unlike CloseCurrentSystemAsync. isProgramClosed defaults to
        /// false.
        /// </summary>
        Task BeginCloseSystemAsync(ISystemContext systemContext, bool isProgramClosed = false);
        /// <summary>
        /// Both system card calls take the same parameters, including a notes flag and a window
        /// title.
        /// </summary>
        void ShowSystemCard(ISystem system, UIBehaviour mode, bool IsForNotes, string WindowTitle);
        void ShowSimpleSystemCard(ISystem system, UIBehaviour mode, bool IsForNotes, string WindowTitle);
        Task ShowNewSystemCard(ISystem system, IInstallation installation);
        void UpdateSystemAndCloseCard(ISystem system);
        void ShowSystemImportingInfoCard(ISystemImportingInformation systemImportingInformation);
        void ShowSystemExportingInfoCard(ISystemExportingInformation systemExportingInformation);
        void ShowSystemUpdatingInfoCard(ISystemUpdatingInformation systemUpdatingInformation);
        void ShowSystemUseInforCard(ISystemUseInformation systemUseInformation);
        void SystemCreationInfoDates(DateTime dateTime, string id);
        void ChangeSystemLockingItemState(ISystem system, SystemLockingType systemLockingType, bool state);
        void ChangeActiveSystem(ISystemContext systemContext);
        void ShowRestoreBackupCYMENEXSelectionCard();
        /// <summary>
        /// Lists backups for one CYMENEX.
        /// </summary>
        void ShowRestoreBackupList(string CYMENEX);
        void DiscardCreateNewSystem();
        IGetSystemFieldResult GetSystemField(int idInstallation, int idSystem, int idField);
        /// <summary>
        /// Returns the systems that could not be moved; an empty list means all of them were moved.
        /// When transferAllSystem is false, the given ids and CYMENEX values pick the systems.
        /// </summary>
        Task<List<ISystemNotTranfered>> TransferSystemToSelectedResellerAsync(int fromReseller, int toReseller, bool transferAllSystem, List<int> systemsID, List<string> systemsCYMENEX);
        void SearchMarkings(ISearchMarkingsInformation markingInformation);
        void TryToOpenSystemForSearchMarkings(int idInstallation, int idSystem);
        void ExportSIQFile(ISystem system);
        /// <summary>
        /// Returns an optional publishing request id. DeleteCustomerDataAsync has the same shape,
        /// and GetPublishingRequestAsync takes that id.
        /// </summary>
        Task<Option<PublishingRequestToWaitForDto>> StopProcessingCustomerDataAsync(int systemRefIdInstallation, int systemId);
        Task<Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId);
        Task<Option<PublishingRequestToWaitForDto>> DeleteCustomerDataAsync(int systemRefIdInstallation, int systemId);
        void TryToReopenCurrentSystem();
    }
}
