/*
 * Hands out action handlers to callers, with one Generate method per handler kind. Five handlers
 * are built lazily, once per factory instance, from the program-dependent strings given to the
 * constructor and the container's IClassFactory, and are then reused: firmware, security token,
 * bootloaders, downloaders and user authentication. The three named system handlers and the
 * installation handler are constructed directly on each call. The generic system handler is
 * resolved with a named argument. Every other handler is a per-call container lookup whose
 * lifetime comes from its registration. The only state is the five Lazy fields, which are assigned
 * only in the constructor.
 */
using System;

using IoCContainer;

using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services;
using Interfaces.Actions;
using Interfaces.Actions.AAKeysActions;
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Interfaces.Actions.ElectronicProducts.ElectronicProducts;
using Interfaces.Actions.ElectronicInformation;
using Interfaces.ClassFactory.Parts;

using Actions.ElectronicProducts.Bootloders;
using Actions.ElectronicProducts.Firmwares;
using Actions.ElectronicProducts.Downloaders;
using Actions.System;
using Actions.InstallationActions;
using Actions.UserAuthentication;
using Actions.SecurityTokenActions;

using InternationalPhoneCodes;

namespace Heimdal.ClassFactories.Parts
{
    /// <summary>
    /// Factory for action handlers. Five handlers are cached per instance; all others are resolved
    /// from the container, or constructed, on every call.
    /// </summary>
    public class ClassFactoryActions : IClassFactoryActions
    {
        /// <summary>
        /// Lazy wrappers for the five handlers kept for the life of this factory. Because they are
        /// readonly, each wrapper is fixed at construction, and once built its Value always returns
        /// the same handler.
        /// </summary>
        private readonly Lazy<IFirmwareActions> _firmwareActions;
        private readonly Lazy<ISecurityTokenActions> _securityTokenActions;
        private readonly Lazy<IBootloadersActions> _bootloaderActions;
        private readonly Lazy<IDownloadersActions> _downloadersActions;
        private readonly Lazy<IUserAuthenticationActions> _userAuthenticationActions;

        /// <summary>
        /// programDependentStrings is captured by the lazy delegates below and handed to each
        /// cached handler when it is first built.
        /// </summary>
        public ClassFactoryActions(IProgramDependentStrings programDependentStrings)
        {
            // Lazy defers building a handler until first use, when the container can already
            // resolve IClassFactory. Each handler is created once per ClassFactoryActions and
            // shared by every later caller. With the default Lazy mode, concurrent first access
            // still yields one instance, and an exception thrown by a delegate is cached and
            // rethrown on later access.
            _firmwareActions = new Lazy<IFirmwareActions>(
                delegate ()
                {
                    // IClassFactory is resolved here, at the first read of Value, not when
                    // ClassFactoryActions is constructed. The handler receives both that factory
                    // and the strings captured from the constructor argument.
                    IFirmwareActions FirmwareActions = new FirmwareActions(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), programDependentStrings);
                    return FirmwareActions;
                });

            _securityTokenActions = new Lazy<ISecurityTokenActions>(
                delegate ()
                {
                    // Same pattern as the firmware handler: one container lookup for
                    // IClassFactory, made on first access only.
                    ISecurityTokenActions SecurityTokenActions = new SecurityTokenActions(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), programDependentStrings);
                    return SecurityTokenActions;
                });

            _bootloaderActions = new Lazy<IBootloadersActions>(
                delegate ()
                {
                    // Runs on the first call to GenerateBootloadersActions; until then no
                    // BootloadersActions object exists.
                    IBootloadersActions BootloaderActions = new BootloadersActions(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), programDependentStrings);
                    return BootloaderActions;
                });

            _downloadersActions = new Lazy<IDownloadersActions>(
                delegate ()
                {
                    // Runs on the first call to GenerateDownloadersActions, and later calls return
                    // the result without consulting the container again.
                    IDownloadersActions DownloadersActions = new DownloadersActions(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), programDependentStrings);
                    return DownloadersActions;
                });

            _userAuthenticationActions = new Lazy<IUserAuthenticationActions>(
                delegate ()
                {
                    // The IClassFactory this handler holds is the one resolved at this moment.
                    // Later calls get the same handler without a new lookup.
                    IUserAuthenticationActions UserAuthenticationActions = new UserAuthenticationActions(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), programDependentStrings);
                    return UserAuthenticationActions;
                });
        }

        #region IClassFactoryActions implementation

        /// <summary>
        /// Returns the shared cached instance, not a new one.
        /// </summary>
        public IUserAuthenticationActions GenerateUserAuthenticationActions()
        {
            // The first call pays the construction cost. Every later call on this factory returns
            // that instance, so any state held in the handler is shared by all callers.
            return _userAuthenticationActions.Value;
        }

        /// <summary>
        /// Not cached; the returned instance has whatever lifetime the container registration gives
        /// it.
        /// </summary>
        public IPDSetupActions GeneratePDSetupActions()
        {
            // No arguments are passed, so the container must be able to build IPDSetupActions from
            // its own registrations alone.
            IPDSetupActions PDSetupActions = IoC.Resolve<IPDSetupActions>();
            return PDSetupActions;
        }

        // Applications
        public IApplicationLifeCycleActions GenerateApplicationLifeCycleActions()
        {
            // Like every parameterless lookup in this class, this does no caching here. Whether
            // two callers share an instance depends on how the interface is registered.
            IApplicationLifeCycleActions ApplicationLifeCycleActions = IoC.Resolve<IApplicationLifeCycleActions>();
            return ApplicationLifeCycleActions;
        }

        public IUserActions GenerateUserActions()
        {
            IUserActions UserActions = IoC.Resolve<IUserActions>();
            return UserActions;
        }

        public IMainActions GenerateMainActions()
        {
            IMainActions MainActions = IoC.Resolve<IMainActions>();
            return MainActions;
        }

        // Transceivers

        public ITransceiverActions GenerateTransceiverActions()
        {
            ITransceiverActions TransceiverActions = IoC.Resolve<ITransceiverActions>();

            return TransceiverActions;
        }

        public ICustomizationActions GenerateCustomizationActions()
        {
            ICustomizationActions CustomizationActions = IoC.Resolve<ICustomizationActions>();
            return CustomizationActions;
        }

        public ISetupOptionsActions GenerateSetupOptionsActions()
        {
            ISetupOptionsActions SetupOptionsActions = IoC.Resolve<ISetupOptionsActions>();
            return SetupOptionsActions;
        }

        public IFixedReportsActions GenerateFixedReportsActions()
        {
            IFixedReportsActions FixedReportsActions = IoC.Resolve<IFixedReportsActions>();
            return FixedReportsActions;
        }

        // Systems

        public ISystemActions GenerateMechanicalSystemActions(ISystemContext systemContext)
        {
            // A new handler is made on each call, bound to the given system context; nothing is
            // cached per context.
            ISystemActions SystemActions = new MechanicalSystemActions(IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), systemContext);
            return SystemActions;
        }

        public ISystemActions GenerateStandardCLIQSystemActions(ISystemContext systemContext)
        {
            // Built the same way as the mechanical variant, with StandardCLIQSystemActions as the
            // concrete class. The caller picks the system family by which Generate method it
            // calls.
            ISystemActions SystemActions = new StandardCLIQSystemActions(IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), systemContext);
            return SystemActions;
        }

        public ISystemActions GenerateSMBSystemActions(ISystemContext systemContext)
        {
            // SMB variant of the same pattern. Each call resolves IClassFactory again and pairs it
            // with the given context.
            ISystemActions SystemActions = new SMBSystemActions(IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), systemContext);
            return SystemActions;
        }

        /// <summary>
        /// T must be registered in the container with a constructor parameter named
        /// "systemContext"; the argument is matched by that name.
        /// </summary>
        public T GenerateGenericSystemActions<T>(ISystemContext systemContext)
        {
            // Unlike the three methods above, the concrete class comes from the container's
            // registration for T rather than being named in this method.
            T SystemActions = IoC.Resolve<T>(new IoCContainer.IoCParameterData("systemContext", systemContext));
            return SystemActions;
        }

        // People

        public IPersonActions GeneratePersonActions()
        {
            IPersonActions PersonActions = IoC.Resolve<IPersonActions>();
            return PersonActions;
        }

        public IAddressActions GenerateAddressActions()
        {
            IAddressActions AddressActions = IoC.Resolve<IAddressActions>();
            return AddressActions;
        }

        public IDataAccessActions GenerateDataAccessActions()
        {
            IDataAccessActions DataAccessActions = IoC.Resolve<IDataAccessActions>();
            return DataAccessActions;
        }

        public IResourcesActions GenerateResourcesActions()
        {
            IResourcesActions ResourcesActions = IoC.Resolve<IResourcesActions>();
            return ResourcesActions;
        }

        public IContactInformationActions GenerateContactInformationActions()
        {
            IContactInformationActions ContactInformationActions = IoC.Resolve<IContactInformationActions>();
            return ContactInformationActions;
        }

        public IEntityActions GenerateEntityActions()
        {
            IEntityActions EntityActions = IoC.Resolve<IEntityActions>();
            return EntityActions;
        }

        /// <summary>
        /// Downloaders, bootloaders, firmware and security-token handlers are cached, while their
        /// list counterparts are resolved anew on every call.
        /// </summary>
        public IDownloadersActions GenerateDownloadersActions()
        {
            return _downloadersActions.Value;
        }

        public IDownloaderListActions GenerateDownloaderListActions()
        {
            // List handlers are not held in a Lazy field, so this factory's caching does not make
            // callers share them; any sharing comes from the registration.
            IDownloaderListActions DownloaderListActions = IoC.Resolve<IDownloaderListActions>();
            return DownloaderListActions;
        }

        public IBootloadersActions GenerateBootloadersActions()
        {
            return _bootloaderActions.Value;
        }

        public IFirmwareListActions GenerateFirmwareListActions()
        {
            IFirmwareListActions FirmwareListActions = IoC.Resolve<IFirmwareListActions>();
            return FirmwareListActions;
        }

        public IFirmwareActions GenerateFirmwareActions()
        {
            return _firmwareActions.Value;
        }

        public IInstallationActions GenerateInstallationActions()
        {
            // Builds a new phone-code service for the current language on each call, so the
            // handler reflects the language active when it is created.
            IInstallationActions InstallationActions = new InstallationActions(IoC.Resolve<Interfaces.ClassFactory.IClassFactory>(), InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<ILanguagesService>()));
            // The language service is resolved first and handed to the phone-code service factory.
            // Its result goes to the handler together with the container's IClassFactory, and
            // nothing here is cached.
            return InstallationActions;
        }

        public IAAKeysActions GenerateAAKeysActions()
        {
            IAAKeysActions AAKeysActions = IoC.Resolve<IAAKeysActions>();
            return AAKeysActions;
        }

        public IElectronicProductListActions GenerateElectronicProductListActions()
        {
            IElectronicProductListActions ElectronicProductListActions = IoC.Resolve<IElectronicProductListActions>();
            return ElectronicProductListActions;
        }

        public IElectronicProductActions GenerateElectronicProductActions()
        {
            IElectronicProductActions ElectronicProductActions = IoC.Resolve<IElectronicProductActions>();
            return ElectronicProductActions;
        }

        public IProgrammingActions GenerateProgrammingActions()
        {
            IProgrammingActions ProgrammingActions = IoC.Resolve<IProgrammingActions>();
            return ProgrammingActions;
        }

        public IElectronicInformationActions GenerateElectronicInformationActions()
        {
            IElectronicInformationActions ElectronicInformationActions = IoC.Resolve<IElectronicInformationActions>();
            return ElectronicInformationActions;
        }

        public ISystemCYMENEXGeneratorActions GenerateSystemCYMENEXGeneratorActions()
        {
            ISystemCYMENEXGeneratorActions SystemCYMENEXGeneratorActions = IoC.Resolve<ISystemCYMENEXGeneratorActions>();
            return SystemCYMENEXGeneratorActions;
        }

        public IWipeCenterActions GenerateWipeCenterActions()
        {
            IWipeCenterActions WipeCenterActions = IoC.Resolve<IWipeCenterActions>();
            return WipeCenterActions;
        }

        public IMarkingInformationActions GenerateMarkingInformationActions()
        {
            IMarkingInformationActions MarkingInformationActions = IoC.Resolve<IMarkingInformationActions>();
            return MarkingInformationActions;
        }

        public ITimeZoneActions GenerateTimeZoneActions()
        {
            ITimeZoneActions TimeZoneActions = IoC.Resolve<ITimeZoneActions>();
            return TimeZoneActions;
        }

        public ISecurityTokenActions GenerateSecurityTokenActions()
        {
            // Same once-per-factory lifetime as the firmware, bootloaders, downloaders and
            // user-authentication handlers.
            return _securityTokenActions.Value;
        }

        public ICLIQAPIActions GenerateCLIQAPIActions()
        {
            ICLIQAPIActions CLIQAPIActions = IoC.Resolve<ICLIQAPIActions>();
            return CLIQAPIActions;
        }

        public IResellerActions GenerateResellerActions()
        {
            IResellerActions ResellerActions = IoC.Resolve<IResellerActions>();

            return ResellerActions;
        }

        public IAuditEventActions GenerateAuditEventActions()
        {
            IAuditEventActions AuditEventActions = IoC.Resolve<IAuditEventActions>();

            return AuditEventActions;
        }

        public IPublishingActions GeneratePublishingActions()
        {
            IPublishingActions PublishingActions = IoC.Resolve<IPublishingActions>();
            return PublishingActions;
        }

        public IBackupsActions GenerateBackupActions()
        {
            IBackupsActions BackupActions = IoC.Resolve<IBackupsActions>();
            return BackupActions;
        }

        public ICustomTasksActions GenerateCustomTasksActions()
        {
            ICustomTasksActions CustomTasksActions= IoC.Resolve<ICustomTasksActions>();
            return CustomTasksActions;
        }

        public ICustomerActions GenerateCustomerActions()
        {
            // Whatever the container does for a missing registration happens at this call, not
            // when the factory is constructed, because nothing is resolved ahead of time.
            ICustomerActions CustomerActions = IoC.Resolve<ICustomerActions>();
            return CustomerActions;
        }

        #endregion
    }
}
