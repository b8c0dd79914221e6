/*
 * Serves as the factory for action objects, with each Generate method returning one action
 * interface. They cover authentication, PD setup, lifecycle, transceivers, customization, users,
 * persons, addresses, data access, reports, resources, installations, electronic products,
 * firmwares, downloaders, bootloaders, AAKeys, programming, publishing, backups, customers and
 * more. Only the system-actions methods take an argument, an ISystemContext.
 */
using Interfaces.Actions;
using Interfaces.Actions.AAKeysActions;
using Interfaces.Actions.ElectronicInformation;
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Interfaces.Actions.ElectronicProducts.ElectronicProducts;
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.Services;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryActions
    {
        IUserAuthenticationActions GenerateUserAuthenticationActions();
        IPDSetupActions GeneratePDSetupActions();
        IApplicationLifeCycleActions GenerateApplicationLifeCycleActions();
        ITransceiverActions GenerateTransceiverActions();
        ICustomizationActions GenerateCustomizationActions();
        IUserActions GenerateUserActions();
        IMainActions GenerateMainActions();
        /// <summary>
        /// Mechanical, standard CLIQ and SMB systems share the ISystemActions return type, so
        /// callers pick the variant by method, and each is given an ISystemContext.
        /// </summary>
        ISystemActions GenerateMechanicalSystemActions(ISystemContext systemContext);
        ISystemActions GenerateStandardCLIQSystemActions(ISystemContext systemContext);
        ISystemActions GenerateSMBSystemActions(ISystemContext systemContext);
        /// <summary>
        /// The generic variant leaves the return type to the caller's T, which has no constraint,
        /// so T is not checked against ISystemActions at compile time.
        /// </summary>
        T GenerateGenericSystemActions<T>(ISystemContext systemContext);
        IPersonActions GeneratePersonActions();
        ISetupOptionsActions GenerateSetupOptionsActions();
        IAddressActions GenerateAddressActions();
        IDataAccessActions GenerateDataAccessActions();
        IFixedReportsActions GenerateFixedReportsActions();
        IResourcesActions GenerateResourcesActions();
        IContactInformationActions GenerateContactInformationActions();
        IEntityActions GenerateEntityActions();
        IDownloadersActions GenerateDownloadersActions();
        /// <summary>
        /// Downloader actions are split into card-level and list-level interfaces, and so are
        /// firmware and electronic product actions.
        /// </summary>
        IDownloaderListActions GenerateDownloaderListActions();
        IBootloadersActions GenerateBootloadersActions();
        IFirmwareListActions GenerateFirmwareListActions();
        IFirmwareActions GenerateFirmwareActions();
        IInstallationActions GenerateInstallationActions();
        IAAKeysActions GenerateAAKeysActions();
        IElectronicProductListActions GenerateElectronicProductListActions();
        IElectronicProductActions GenerateElectronicProductActions();
        IProgrammingActions GenerateProgrammingActions();
        IElectronicInformationActions GenerateElectronicInformationActions();
        ISystemCYMENEXGeneratorActions GenerateSystemCYMENEXGeneratorActions();
        IWipeCenterActions GenerateWipeCenterActions();
        IMarkingInformationActions GenerateMarkingInformationActions();
        ITimeZoneActions GenerateTimeZoneActions();
        ISecurityTokenActions GenerateSecurityTokenActions();
        ICLIQAPIActions GenerateCLIQAPIActions();
        IResellerActions GenerateResellerActions();
        IAuditEventActions GenerateAuditEventActions();
        IPublishingActions GeneratePublishingActions();
        IBackupsActions GenerateBackupActions();
        ICustomTasksActions GenerateCustomTasksActions();
        ICustomerActions GenerateCustomerActions();
    }
}
