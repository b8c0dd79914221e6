/*
 * Groups the client's communication dispatchers behind one object. Connect is the only operation
 * the transceiver declares itself; every other member is a read-only dispatcher for one area of
 * data. The areas run from installation, customization and users to systems, keys, cylinders and
 * electronic products, and on to audits, backups, maintenance and diagnostics. A caller reaches a
 * remote operation by picking the dispatcher for the data it deals with. Because the dispatcher
 * properties have no setters, which dispatcher serves an area is fixed by the implementation.
 */
using Interfaces.Communication.TransceiverDispatchers;

namespace Interfaces.Communication
{
    public interface ITransceiver
    {
        /// <summary>
        /// The bool result is the only signal the interface gives of whether connecting succeeded.
        /// </summary>
        bool Connect();
        /// <summary>
        /// Counters are split by scope: installation, system and company counters each have their
        /// own dispatcher property.
        /// </summary>
        IInstallationCountersTransceiverDispatcher InstallationCountersDispatcher { get; }
        ICustomizationTransceiverDispatcher CustomizationDispatcher { get; }
        IInstallationTransceiverDispatcher InstallationDispatcher { get; }
        ICompanyDataTransceiverDispatcher CompanyDataDispatcher { get; }
        IUsersTransceiverDispatcher UsersDispatcher { get; }
        IGeneralDataTransceiverDispatcher GeneralDataDispatcher { get; }
        ISystemsTransceiverDispatcher SystemsDispatcher { get; }
        ISystemCountersTransceiverDispatcher SystemCountersDispatcher { get; }
        IMechanicalPositionsTransceiverDispatcher MechanicalPositionsDispatcher { get; }
        IMechanicalKeysTransceiverDispatcher MechanicalKeysDispatcher { get; }
        ICylindersTransceiverDispatcher CylindersDispatcher { get; }
        IKeyGroupsTransceiverDispatcher KeyGroupsDispatcher { get; }
        IElectronicKeysTransceiverDispatcher ElectronicKeysDispatcher { get; }
        IRemotePDsTransceiverDispatcher RemotePDsDispatcher { get; }
        ILocalPDsTransceiverDispatcher LocalPDsDispatcher { get; }
        ICKeysTransceiverDispatcher CKeysDispatcher { get; }
        IKeyAccessesTransceiverDispatcher KeyAccessesDispatcher { get; }
        IDownloadersTransceiverDispatcher DownloadersDispatcher { get; }
        IBootloadersTransceiverDispatcher BootloadersDispatcher { get; }
        IFirmwaresTransceiverDispatcher FirmwaresDispatcher { get; }
        IAAKeysTransceiverDispatcher AAKeysDispatcher { get; }
        IStatisticsTransceiverDispatcher StatisticsDispatcher { get; }
        IAuditEventsTransceiverDispatcher AuditEventsDispatcher { get; }
        ICustomTasksTransceiverDispatcher CustomTasksDispatcher { get; }
        IElectronicProductsTransceiverDispatcher ElectronicProductsDispatcher { get; }
        IBrandingCodesTransceiverDispatcher BrandingCodesDispatcher { get; }
        IResellersTransceiverDispatcher ResellersDispatcher { get; }
        ICustomersTransceiverDispatcher CustomersDispatcher { get; }
        ICompanyCountersTransceiverDispatcher CompanyCountersDispatcher { get; }
        /// <summary>
        /// This dispatcher serves the system CYMENEX generator, separate from the general systems
        /// dispatcher.
        /// </summary>
        ISystemCYMENEXGeneratorTransceiverDispatcher SystemCYMENEXGeneratorDispatcher { get; }
        ISecurityTokenTransceiverDispatcher SecurityTokenDispatcher { get; }
        /// <summary>
        /// Security tokens and other requests also get their own dispatchers, apart from the
        /// entity-specific ones above.
        /// </summary>
        IOthersTransceiverDispatcher OthersDispatcher { get; }
        IPublishingTransceiverDispatcher PublishingDispatcher { get;}
        IMaintenanceTransceiverDispatcher MaintenanceDispatcher { get;}
        IBakcupsTransceiverDispatcher BackupsDispatcher { get; }
        IWipeElementsTransceiverDispatcher WipeElementsDispatcher { get; }
        IDiagnosticsTransceiverDispatcher DiagnosticsDispatcher { get; }
    }
}
