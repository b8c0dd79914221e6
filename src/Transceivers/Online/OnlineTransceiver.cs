/*
 * Exposes one dispatcher per area of online operations behind ITransceiver and builds them as a
 * batch when Connect runs, not at construction. The constructor stores a class factory and a
 * multicommand processor. Connect calls SetupConnection, which gets the job manager through the
 * factory and creates a job runner and a grouped-elements dispatcher. It then constructs each
 * dispatcher with the subset of those shared objects it needs. Callers reach a dispatcher through
 * its property, which throws DispatcherNotLoadedException while the backing field is null. Connect
 * has to run and return true before the properties are used, because a false result can leave some
 * fields set and others empty.
 */
namespace Transceivers.Online {
    using CustomExceptions.General.Transceivers;
    using Interfaces.ClassFactory;
    using Interfaces.Communication;
    using Interfaces.Communication.TransceiverDispatchers;
    using Interfaces.Managers;
    using Online.Dispatchers;
    using TimeZoneService;
    using TimeZoneServices.TimeZoneService;
    using TransceiverUtils.Multicommands;
    using TransceiversUtils.Online;

    /// <summary>
    /// Summary description for Transceiver.
    /// </summary>
    public class OnlineTransceiver : ITransceiver
    {
        #region Private properties        

        /// <summary>
        /// Each dispatcher field stays null until SetupConnection assigns it. While a field is
        /// null, its public property throws DispatcherNotLoadedException, so callers get a named
        /// exception instead of a NullReferenceException deep inside a call.
        /// </summary>
        private ICustomizationTransceiverDispatcher _CustomizationDispatcher;
        /// <summary>
        /// Built by SetupConnection from the class factory alone, about halfway through the
        /// sequence.
        /// </summary>
        private IInstallationCountersTransceiverDispatcher _InstallationCountersDispatcher;
        private IInstallationTransceiverDispatcher _InstallationDispatcher;
        private ICompanyDataTransceiverDispatcher _CompanyDataDispatcher;
        /// <summary>
        /// Its instance gets the class factory and the shared multicommand processor. It is the
        /// last one assigned before the grouped elements dispatcher is created.
        /// </summary>
        private ISecurityTokenTransceiverDispatcher _SecurityTokenDispatcher;
        private IUsersTransceiverDispatcher _UsersDispatcher;
        private IGeneralDataTransceiverDispatcher _GeneralDataDispatcher;
        /// <summary>
        /// Receives an instance that also holds the job runner. It is the first dispatcher in
        /// SetupConnection that needs the runner.
        /// </summary>
        private ISystemsTransceiverDispatcher _SystemsDispatcher;
        private ISystemCountersTransceiverDispatcher _SystemCountersDispatcher;
        private IMechanicalKeysTransceiverDispatcher _MechanicalKeysDispatcher;
        /// <summary>
        /// Within one SetupConnection run, its instance gets the same GroupedElementsDispatcher
        /// object as _ElectronicKeysDispatcher.
        /// </summary>
        private ICylindersTransceiverDispatcher _CylindersDispatcher;
        private ICKeysTransceiverDispatcher _CKeysDispatcher;
        private IKeyGroupsTransceiverDispatcher _KeyGroupsDispatcher;
        private IElectronicKeysTransceiverDispatcher _ElectronicKeysDispatcher;
        private IMechanicalPositionsTransceiverDispatcher _MechanicalPositionsDispatcher;
        /// <summary>
        /// The final statement of SetupConnection assigns this field. After the very first Connect,
        /// a non-null value here means every earlier assignment in that run finished.
        /// </summary>
        private IRemotePDsTransceiverDispatcher _RemotePDsDispatcher;
        private ILocalPDsTransceiverDispatcher _LocalPDsDispatcher;
        private IKeyAccessesTransceiverDispatcher _KeyAccessesDispatcher;
        private IDownloadersTransceiverDispatcher _DownloadersDispatcher;
        private IFirmwaresTransceiverDispatcher _FirmwaresDispatcher;
        private IAAKeysTransceiverDispatcher _AAKeysDispatcher;
        private IStatisticsTransceiverDispatcher _StatisticsDispatcher;
        private IAuditEventsTransceiverDispatcher _AuditEventsDispatcher;
        private ICustomTasksTransceiverDispatcher _CustomTasksDispatcher;
        private IElectronicProductsTransceiverDispatcher _ElectronicProductsDispatcher;
        private IBrandingCodesTransceiverDispatcher _BrandingCodesDispatcher;
        private ICustomersTransceiverDispatcher _CustomersDispatcher;
        private IResellersTransceiverDispatcher _ResellersDispatcher;
        private ICompanyCountersTransceiverDispatcher _CompanyCountersDispatcher;
        private ISystemCYMENEXGeneratorTransceiverDispatcher _SystemCYMENEXGeneratorDispatcher;
        private IOthersTransceiverDispatcher _OthersDispatcher;
        private IPublishingTransceiverDispatcher _PublishingDispatcher;
        private IMaintenanceTransceiverDispatcher _MaintenanceDispatcher;
        private IBakcupsTransceiverDispatcher _BackupsDispatcher;
        private IWipeElementsTransceiverDispatcher _WipeElementsDispatcher;
        private IDiagnosticsTransceiverDispatcher _DiagnosticsDispatcher;
        /// <summary>
        /// Built just before the RemotePDs dispatcher, with the factory and the processor.
        /// </summary>
        private IBootloadersTransceiverDispatcher _BootloadersDispatcher;
        /// <summary>
        /// This is the only route to managers and dispatcher dependencies. It is first read when
        /// SetupConnection runs, never at construction.
        /// </summary>
        private IClassFactory _ClassFactory;
        /// <summary>
        /// One processor instance is handed to every dispatcher that takes one, so they all share
        /// it. It is readonly and set only by the constructor.
        /// </summary>
        private readonly ClientMulticommandProcessor _clientMulticommandProcessor;

        #endregion Private properties

        #region Constructor

        /// <summary>
        /// Nothing is connected or checked here, and dispatchers exist only after Connect runs. A
        /// null classFactory does not fail here. Instead Connect returns false, because the first
        /// step of SetupConnection dereferences it.
        /// </summary>
        public OnlineTransceiver(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor)
        {
            // Nothing else in the class writes _ClassFactory, so every Connect builds its
            // dispatchers from this same factory.
            _ClassFactory = classFactory;
            // Kept without a null check and handed unchanged to each dispatcher constructor that
            // takes a processor.
            _clientMulticommandProcessor = clientMulticommandProcessor;
        }

        #endregion
        #region Private methodss
        /// <summary>
        /// SetupConnection goes through this accessor for every dispatcher it builds.
        /// </summary>
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }
        #endregion

        #region Public interface

        #region Dispatchers accesor

        /// <summary>
        /// All dispatcher properties follow the same rule. Each returns the instance assigned by
        /// the latest SetupConnection run, or throws DispatcherNotLoadedException naming the
        /// property while its field is still null.
        /// </summary>
        public ICompanyCountersTransceiverDispatcher CompanyCountersDispatcher
        {
            get
            {
                // nameof keeps the reported name in step with the property if it is renamed. The
                // second argument is always passed as null.
                if (_CompanyCountersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(CompanyCountersDispatcher), null);
                return _CompanyCountersDispatcher;
            }
        }

        /// <summary>
        /// For example, reading this before any Connect throws DispatcherNotLoadedException
        /// carrying the name CustomizationDispatcher. So does reading it after a first Connect that
        /// threw at the job runner step.
        /// </summary>
        public ICustomizationTransceiverDispatcher CustomizationDispatcher
        {
            get
            {
                if (_CustomizationDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(CustomizationDispatcher), null);
                return _CustomizationDispatcher;
            }
        }

        /// <summary>
        /// Assigned after the SystemCYMENEXGenerator dispatcher and before Firmwares. On a first
        /// Connect, a throw from the job runner step or from any of the fourteen dispatcher
        /// constructors before it leaves this field unset.
        /// </summary>
        public IInstallationCountersTransceiverDispatcher InstallationCountersDispatcher
        {
            get
            {
                if (_InstallationCountersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(InstallationCountersDispatcher), null);
                return _InstallationCountersDispatcher;
            }
        }
        /// <summary>
        /// Set second in SetupConnection, right after Users. On a first Connect that fails, it
        /// stays null only when the runner step, the Users constructor or its own constructor
        /// threw.
        /// </summary>
        public IInstallationTransceiverDispatcher InstallationDispatcher
        {
            get
            {
                if (_InstallationDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(InstallationDispatcher), null);
                return _InstallationDispatcher;
            }
        }

        public ICompanyDataTransceiverDispatcher CompanyDataDispatcher
        {
            get
            {
                if (_CompanyDataDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(CompanyDataDispatcher), null);
                return _CompanyDataDispatcher;
            }
        }

        /// <summary>
        /// The first dispatcher assigned, so it is the earliest to become readable during a Connect
        /// that fails later on.
        /// </summary>
        public IUsersTransceiverDispatcher UsersDispatcher
        {
            get
            {
                if (_UsersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(UsersDispatcher), null);
                return _UsersDispatcher;
            }
        }

        public IGeneralDataTransceiverDispatcher GeneralDataDispatcher
        {
            get
            {
                if (_GeneralDataDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(GeneralDataDispatcher), null);
                return _GeneralDataDispatcher;
            }
        }

        /// <summary>
        /// Dispatchers obtained from different Connect calls hold different job runners. For
        /// example, a Systems instance read before a second Connect and a Cylinders instance read
        /// after it do not share a runner.
        /// </summary>
        public ISystemsTransceiverDispatcher SystemsDispatcher
        {
            get
            {
                if (_SystemsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(SystemsDispatcher), null);
                return _SystemsDispatcher;
            }
        }

        public ISystemCountersTransceiverDispatcher SystemCountersDispatcher
        {
            get
            {
                if (_SystemCountersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(SystemCountersDispatcher), null);
                return _SystemCountersDispatcher;
            }
        }

        public IMechanicalPositionsTransceiverDispatcher MechanicalPositionsDispatcher
        {
            get
            {
                if (_MechanicalPositionsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(MechanicalPositionsDispatcher), null);
                return _MechanicalPositionsDispatcher;
            }
        }

        public IMechanicalKeysTransceiverDispatcher MechanicalKeysDispatcher
        {
            get
            {
                if (_MechanicalKeysDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(MechanicalKeysDispatcher), null);
                return _MechanicalKeysDispatcher;
            }
        }

        /// <summary>
        /// This instance shares a GroupedElementsDispatcher with the one behind
        /// ElectronicKeysDispatcher only when both were built in the same Connect, because each
        /// call creates a new grouped instance.
        /// </summary>
        public ICylindersTransceiverDispatcher CylindersDispatcher
        {
            get
            {
                if (_CylindersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(CylindersDispatcher), null);
                return _CylindersDispatcher;
            }
        }

        public IKeyGroupsTransceiverDispatcher KeyGroupsDispatcher
        {
            get
            {
                if (_KeyGroupsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(KeyGroupsDispatcher), null);
                return _KeyGroupsDispatcher;
            }
        }

        public IElectronicKeysTransceiverDispatcher ElectronicKeysDispatcher
        {
            get
            {
                if (_ElectronicKeysDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(ElectronicKeysDispatcher), null);
                return _ElectronicKeysDispatcher;
            }
        }

        /// <summary>
        /// Built with the factory and the processor but without the job runner, unlike the cylinder
        /// and electronic key dispatchers built around it.
        /// </summary>
        public ICKeysTransceiverDispatcher CKeysDispatcher
        {
            get
            {
                if (_CKeysDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(CKeysDispatcher), null);
                return _CKeysDispatcher;
            }
        }

        /// <summary>
        /// After a failed second Connect this can still return the instance from the first call,
        /// because its field keeps the old value until the final assignment runs.
        /// </summary>
        public IRemotePDsTransceiverDispatcher RemotePDsDispatcher
        {
            get
            {
                if (_RemotePDsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(RemotePDsDispatcher), null);
                return _RemotePDsDispatcher;
            }
        }
        public ILocalPDsTransceiverDispatcher LocalPDsDispatcher
        {
            get
            {
                if (_LocalPDsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(LocalPDsDispatcher), null);
                return _LocalPDsDispatcher;
            }
        }

        /// <summary>
        /// Gets the job runner and the processor but no grouped elements dispatcher.
        /// </summary>
        public IKeyAccessesTransceiverDispatcher KeyAccessesDispatcher
        {
            get
            {
                if (_KeyAccessesDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(KeyAccessesDispatcher), null);
                return _KeyAccessesDispatcher;
            }
        }

        public IFirmwaresTransceiverDispatcher FirmwaresDispatcher
        {
            get
            {
                if (_FirmwaresDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(FirmwaresDispatcher), null);
                return _FirmwaresDispatcher;
            }
        }
        public IBootloadersTransceiverDispatcher BootloadersDispatcher
        {
            get
            {
                if (_BootloadersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(BootloadersDispatcher), null);
                return _BootloadersDispatcher;
            }
        }

        public IBrandingCodesTransceiverDispatcher BrandingCodesDispatcher
        {
            get
            {
                if (_BrandingCodesDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(BrandingCodesDispatcher), null);
                return _BrandingCodesDispatcher;
            }
        }
        public IAAKeysTransceiverDispatcher AAKeysDispatcher
        {
            get
            {
                if (_AAKeysDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(AAKeysDispatcher), null);
                return _AAKeysDispatcher;
            }
        }

        /// <summary>
        /// Built from the class factory alone, ninth in the SetupConnection sequence.
        /// </summary>
        public IStatisticsTransceiverDispatcher StatisticsDispatcher
        {
            get
            {
                if (_StatisticsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(StatisticsDispatcher), null);
                return _StatisticsDispatcher;
            }
        }
        public IAuditEventsTransceiverDispatcher AuditEventsDispatcher
        {
            get
            {
                if (_AuditEventsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(AuditEventsDispatcher), null);
                return _AuditEventsDispatcher;
            }
        }

        public ICustomTasksTransceiverDispatcher CustomTasksDispatcher
        {
            get
            {
                if (_CustomTasksDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(CustomTasksDispatcher), null);
                return _CustomTasksDispatcher;
            }
        }

        public IDownloadersTransceiverDispatcher DownloadersDispatcher
        {
            get
            {
                if (_DownloadersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(DownloadersDispatcher), null);
                return _DownloadersDispatcher;
            }
        }

        public IResellersTransceiverDispatcher ResellersDispatcher
        {
            get
            {
                if (_ResellersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(ResellersDispatcher), null);
                return _ResellersDispatcher;
            }
        }

        public ICustomersTransceiverDispatcher CustomersDispatcher
        {
            get
            {
                if (_CustomersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(CustomersDispatcher), null);
                return _CustomersDispatcher;
            }
        }

        public IElectronicProductsTransceiverDispatcher ElectronicProductsDispatcher
        {
            get
            {
                if (_ElectronicProductsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(ElectronicProductsDispatcher), null);
                return _ElectronicProductsDispatcher;
            }
        }
        /// <summary>
        /// Built from the class factory alone, with no processor and no runner.
        /// </summary>
        public ISystemCYMENEXGeneratorTransceiverDispatcher SystemCYMENEXGeneratorDispatcher
        {
            get
            {
                if (_SystemCYMENEXGeneratorDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(SystemCYMENEXGeneratorDispatcher), null);
                return _SystemCYMENEXGeneratorDispatcher;
            }
        }
        public ISecurityTokenTransceiverDispatcher SecurityTokenDispatcher
        {
            get
            {
                if (_SecurityTokenDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(SecurityTokenDispatcher), null);
                return _SecurityTokenDispatcher;
            }
        }

        public IOthersTransceiverDispatcher OthersDispatcher
        {
            get
            {
                if (_OthersDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(OthersDispatcher), null);
                return _OthersDispatcher;
            }
        }
        /// <summary>
        /// Built with the factory and the processor, after Others and before Maintenance.
        /// </summary>
        public IPublishingTransceiverDispatcher PublishingDispatcher
        {
            get
            {
                if (_PublishingDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(PublishingDispatcher), null);
                return _PublishingDispatcher;
            }
        }
        public IMaintenanceTransceiverDispatcher MaintenanceDispatcher
        {
            get
            {
                if (_MaintenanceDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(MaintenanceDispatcher), null);
                return _MaintenanceDispatcher;
            }
        }
        public IBakcupsTransceiverDispatcher BackupsDispatcher
        {
            get
            {
                if (_BackupsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(BackupsDispatcher), null);
                return _BackupsDispatcher;
            }
        }

        public IWipeElementsTransceiverDispatcher WipeElementsDispatcher
        {
            get
            {
                if (_WipeElementsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(WipeElementsDispatcher), null);
                return _WipeElementsDispatcher;
            }
        }

        /// <summary>
        /// Reading this after a Connect that returned false may throw or succeed, depending on how
        /// far setup got. Diagnostics sits near the end of the sequence, so it is among the fields
        /// most likely left unset.
        /// </summary>
        public IDiagnosticsTransceiverDispatcher DiagnosticsDispatcher
        {
            get
            {
                if (_DiagnosticsDispatcher == null)
                    throw new DispatcherNotLoadedException(nameof(DiagnosticsDispatcher), null);
                return _DiagnosticsDispatcher;
            }
        }

        /// <summary>
        /// This returns false instead of throwing, because every exception from setup is swallowed
        /// and only the flag reaches the caller. Dispatchers assigned before the failing step keep
        /// their new values. The rest stay null, or keep the instances from an earlier call.
        /// Calling Connect again replaces every dispatcher it reaches with a new instance, while
        /// references already held by callers keep pointing at the old ones.
        /// </summary>
        public bool Connect()
        {
            try
            {
                // SetupConnection writes straight into the live fields rather than into locals, so
                // nothing here rolls back a partial setup.
                SetupConnection();
                // This is reached only when every assignment in SetupConnection ran without an
                // exception.
                return true;
            }
            catch
            {
                // The caught exception is not kept, so its type and message reach neither the
                // caller nor anything else in this class.
                return false;
            }
        }

        #endregion

        #endregion

        #region Private methodss

        /// <summary>
        /// Each call builds a fresh set of dispatchers. Order matters wherever one object is passed
        /// to another: jobRunner and groupedElementsDispatcher must be created before the
        /// dispatchers that receive them.
        /// </summary>
        private void SetupConnection()
        {
            // The runner is built first from the class factory's job manager, so a failure here
            // leaves every dispatcher field untouched. One runner is shared by the Systems,
            // ElectronicKeys, KeyGroups, Cylinders, KeyAccesses and Diagnostics dispatchers and by
            // groupedElementsDispatcher.
            var jobRunner = new WebJobRunner(ClassFactory.Managers.JobManager());
            // For example, suppose the Systems constructor throws during a first Connect. Users,
            // Installation, Customization, CompanyCounters and Customers then hold new instances,
            // while Systems and every field assigned after it stay null. On a later Connect, those
            // later fields would keep their earlier instances instead.
            _UsersDispatcher = new UsersOnlineDispatcher(ClassFactory);
            _InstallationDispatcher = new InstallationsOnlineDispatcher(ClassFactory);
            // Only the customization dispatcher gets a TimeZoneService, built with an IANA time
            // zone formatter.
            _CustomizationDispatcher = new CustomizationOnlineDispatcher(ClassFactory, new TimeZoneService(ClassFactory, new IanaTimeZoneFormatter()));
            // This is the only dispatcher built without the class factory.
            _CompanyCountersDispatcher = new CompanyCountersOnlineDispatcher();
            _CustomersDispatcher = new CustomersOnlineDispatcher(ClassFactory);
            // The jobRunner local has to stay declared above this line, since Systems is the first
            // constructor that receives it.
            _SystemsDispatcher = new SystemsOnlineDispatcher(ClassFactory, _clientMulticommandProcessor, jobRunner);
            _BrandingCodesDispatcher = new BrandingCodesOnlineDispatcher(ClassFactory);
            // AAKeys receives the processor but not the runner.
            _AAKeysDispatcher = new AAKeysOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _StatisticsDispatcher = new StatisticsOnlineDispatcher(ClassFactory);
            _AuditEventsDispatcher = new AuditEventsOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _CustomTasksDispatcher = new CustomTasksOnlineDispatcher(ClassFactory);
            _ResellersDispatcher = new ResellersOnlineDispatcher(ClassFactory);
            _DownloadersDispatcher = new DownloadersOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _SystemCYMENEXGeneratorDispatcher = new SystemCYMENEXGeneratorOnlineDispatcher(ClassFactory);
            _InstallationCountersDispatcher = new InstallationCountersOnlineDispatcher(ClassFactory);
            _FirmwaresDispatcher = new FirmwaresOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _ElectronicProductsDispatcher = new ElectronicProductsOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _SecurityTokenDispatcher = new SecurityTokenOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            // The electronic keys and cylinders dispatchers share this instance, which itself
            // wraps the same job runner. It must stay above both of them.
            var groupedElementsDispatcher = new GroupedElementsDispatcher(jobRunner);
            // The arguments go factory, processor, runner, grouped dispatcher, the same shape as
            // the cylinders constructor below.
            _ElectronicKeysDispatcher = new ElectronicKeysOnlineDispatcher(ClassFactory, _clientMulticommandProcessor, jobRunner, groupedElementsDispatcher);
            _MechanicalPositionsDispatcher = new MechanicalPositionsOnlineDispatcher(ClassFactory);
            // Key groups take the runner but not the processor.
            _KeyGroupsDispatcher = new KeyGroupsOnlineDispatcher(ClassFactory, jobRunner);
            _CylindersDispatcher = new CylindersOnlineDispatcher(ClassFactory, _clientMulticommandProcessor, jobRunner, groupedElementsDispatcher);
            _CKeysDispatcher = new CKeysOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _KeyAccessesDispatcher = new KeyAccessesOnlineDispatcher(ClassFactory, _clientMulticommandProcessor, jobRunner);
            _OthersDispatcher = new OthersOnlineDispatcher(ClassFactory);
            _PublishingDispatcher = new PublishingOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _MaintenanceDispatcher = new MaintenanceOnlineDispatcher(ClassFactory);
            _BackupsDispatcher = new BackupsOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            _WipeElementsDispatcher = new WipeElementsOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            // Diagnostics receives both the processor and the runner, and is the last constructor
            // in this method to get the runner.
            _DiagnosticsDispatcher = new DiagnosticsOnlineDispatcher(ClassFactory, _clientMulticommandProcessor, jobRunner);
            _BootloadersDispatcher = new BootloadersOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
            // This is assigned last, so an exception anywhere above leaves this dispatcher null or
            // holding its previous instance.
            _RemotePDsDispatcher = new RemotePDsOnlineDispatcher(ClassFactory, _clientMulticommandProcessor);
        }
        #endregion

    }
}
