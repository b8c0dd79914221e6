/*
 * Declares one access point that exposes each group of user-facing actions as a read-only
 * property, so callers reach address, backup, user or system-wide actions through a single manager
 * object. System-specific actions are the exception. SystemActions is a method that takes an
 * ISystemContext, so the ISystemActions it returns depend on the given system context.
 * DestroySystemActions takes the same context type, while DestroyAllActions takes none.
 */
using Interfaces.Actions.AAKeysActions;
using Interfaces.Actions.ElectronicInformation;
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Interfaces.Actions.ElectronicProducts.ElectronicProducts;
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.Actions.SystemActions;
using Interfaces.Services;

namespace Interfaces.Actions
{
    public interface IActionManager
    {
        IUserAuthenticationActions UserAuthenticationActions { get; }
        IApplicationLifeCycleActions ApplicationLifeCycleActions { get; }
        IPDSetupActions PDSetupActions { get; }
        IPersonActions PersonActions { get; }
        IAddressActions AddressActions { get; }
        ITransceiverActions TransceiverActions { get; }
        ICustomizationActions CustomizationActions { get; }
        ISystemsActions SystemsActions { get; }
        /// <summary>
        /// This is a method rather than a property because its result depends on the system context
        /// passed in.
        /// </summary>
        ISystemActions SystemActions(ISystemContext systemContext);
        IUserActions UserActions { get; }
        IMainActions MainActions { get; }
        ISetupOptionsActions SetupOptionsActions { get; }
        IDataAccessActions DataAccessActions { get; }
        IFixedReportsActions FixedReportsActions { get; }
        IContactInformationActions ContactInformationActions { get; }
        IEntityActions EntityActions { get; }
        IDownloadersActions DownloadersActions { get; }
        IDownloaderListActions DownloaderListActions { get; }
        IBootloadersActions BootloadersActions { get; }
        IFirmwareActions FirmwareActions { get; }
        IFirmwareListActions FirmwareListActions { get; }
        IInstallationActions InstallationActions { get; }
        IAAKeysActions AAKeysActions { get; }

        IElectronicProductActions ElectronicProductActions { get; }
        IElectronicProductListActions ElectronicProductListActions { get; }
        IProgrammingActions ProgrammingActions { get; }
        IElectronicInformationActions ElectronicInformationActions { get; }
        ISystemCYMENEXGeneratorActions SystemCYMENEXGeneratorActions { get; }
        ISystemIDCardActions SystemIDCardActions { get; }
        IWipeCenterActions WipeCenterActions { get; }
        IMarkingInformationActions MarkingInformationActions { get; }
        ITimeZoneActions TimeZoneActions { get; }
        ISecurityTokenActions SecurityTokenActions { get; }
        ICLIQAPIActions CLIQAPIActions { get; }
        IResellerActions ResellerActions { get; }
        IAuditEventActions AuditEventActions { get; }
        IPublishingActions PublishingActions { get; }
        /// <summary>
        /// The property is named BackupActions while its type is IBackupsActions, so callers must
        /// use the property name as written.
        /// </summary>
        IBackupsActions BackupActions { get; }
        ICustomTasksActions CustomTasksActions { get; }
        ICustomerActions CustomerActions { get; }
        /// <summary>
        /// Takes the same context type that SystemActions takes, so actions obtained for one
        /// context can be released by naming that context.
        /// </summary>
        void DestroySystemActions(ISystemContext systemContext);
        /// <summary>
        /// Takes no context, unlike DestroySystemActions, so releasing actions this way does not
        /// name any particular system.
        /// </summary>
        void DestroyAllActions();
    }
}
