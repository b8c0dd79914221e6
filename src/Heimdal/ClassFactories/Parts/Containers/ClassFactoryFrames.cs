/*
 * Maps each FrameType to a WPF UserControl and gives the frame its view model in one of three
 * ways: the frame's constructor takes one that a private builder assembled, the DataContext is set
 * in an object initializer, or the IoC container supplies the whole frame. Generate without a view
 * model passes every resolved frame and its current DataContext through the shared-view-model
 * store, while the overload that takes a view model simply overwrites the DataContext. The static
 * builders resolve IClassFactory from the container on each call and read the active system and
 * current installation from the application context at that moment, so a frame reflects what was
 * open when it was generated. The constructor itself calls the container, so IoC must be
 * configured before this factory is created. RemoveViewModel is the counterpart that disposes
 * whatever view model a frame still holds.
 */
using System;
using System.Windows.Controls;
using DesktopLibrary.Dialog;
using Heimdal.Frames;
using Heimdal.Frames.Cards;
using Heimdal.Frames.Cards.ElectronicProducts;
using Heimdal.Frames.Index;
using Heimdal.Frames.KeyList;
using Heimdal.Frames.Lists;
using Heimdal.Frames.Lists.ElectronicProducts;
using Heimdal.Frames.Lockchart;
using Heimdal.Frames.PDList;
using Heimdal.Frames.RemotePD;
using Heimdal.Frames.UserList;
using Heimdal.Views.AdminTool.Frames;
using Heimdal.Views.AdminTool.Frames.FrameCards;
using IoCContainer;
using UIModel.Lockchart;
using UIModel.Lockchart.Services;
using ViewModels.AdminTool;
using ViewModels.Base;
using ViewModels.ElectronicProducts.ElectronicProductMappingCard;
using ViewModels.Frames;
using ViewModels.Frames.Cards;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using ViewModels.Frames.KeyList;
using ViewModels.Frames.Lists.ElectronicProducts;
using ViewModels.Lockchart;
using ViewModels.SetupOptions;
using ViewModels.SystemCard;
using ViewModels.Users;
using Interfaces.Communication.TransceiverDispatchers;
using ExceptionUtils;
using CustomizationServices.InstallationRightsService;
using Transceivers.Online;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.Dispatchers.PagedDataSource;
using OnlineSOs;
using OnlineSOs.AuthorizationTransitions;
using OnlineSOs.Enumerations;
using ContextOptionsService.UserAuthorization;
using Interfaces.ClassFactory;
using Interfaces.Dialogs;
using Interfaces.Entities.Base;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using JobManager;
using Types.Views;
using Interfaces.ClassFactory.Parts;
using Interfaces.UI;
using Frames.AuditEvents;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyList;

namespace Heimdal.ClassFactories.Parts.Containers
{
    /// <summary>
    /// Generates the frame (view) and viewmodel (data) when needed.
    /// 
    /// This class generates objects known as frames. A frame is a set of data and its presentation.
    /// It can be made out of one ore several FrameParts.
    /// </summary>
    public class ClassFactoryFrames : IClassFactoryFrames
    {
        /// <summary>
        /// Injected context, read only by the PDList case and by the mapping list's authorization
        /// factory; the static builders fetch their context through the service manager instead.
        /// </summary>
        private readonly Interfaces.Services.ApplicationContext.IApplicationContextService _contextService;
        /// <summary>
        /// Built once per factory, and used only to create the administrator electronic products
        /// service contract for the mapping list.
        /// </summary>
        private readonly ServiceClientFactory _clientFactory;
        /// <summary>
        /// One store per factory instance; only the single-argument Generate consults it.
        /// </summary>
        private readonly Managers.FramesManager.SharedFrameViewModels _SharedFrameViewModels = new Managers.FramesManager.SharedFrameViewModels();

        /// <summary>
        /// Resolving the endpoint manager here means the container must already be able to supply
        /// it when this factory is constructed; no frame is built yet.
        /// </summary>
        public ClassFactoryFrames(Interfaces.Services.ApplicationContext.IApplicationContextService contextService)
        {
            _contextService = contextService;
            _clientFactory = new ServiceClientFactory(IoC.Resolve<Interfaces.Managers.IServiceContractEndpointManager>());
        }

        /// <summary>
        /// An unknown frame type surfaces here as the NotSupportedException thrown by Resolve.
        /// </summary>
        public object Generate(FrameType frameType)
        {
            // The frame keeps whatever its constructor or the container gave it, which for most
            // list and card frames is the view model built in the Resolve switch. A frame the
            // container shares comes back as itself: asked for again, it gets a new view model of
            // the kind its constructor took, which reads what is to be shown now.
            UserControl frame = Resolve(frameType);
            // RemoveViewModel later disposes whatever ends up in DataContext here, not necessarily
            // the object Resolve built.
            frame.DataContext = _SharedFrameViewModels.ViewModelFor(frame, frame.DataContext);
            return frame;
        }

        /// <summary>
        /// The caller's view model replaces any DataContext Resolve set, and the shared-view-model
        /// step of the other overload is skipped, so the caller alone decides what the frame shows.
        /// </summary>
        public object Generate(FrameType frameType, object viewModel)
        {
            UserControl frame = Resolve(frameType);
            frame.DataContext = viewModel;
            return frame;
        }

        /// <summary>
        /// UserControl is checked first, then Page; any other object, including null, yields an
        /// empty string.
        /// </summary>
        public string GetSignature(object frame)
        {
            if (frame is UserControl)
            {
                return ((UserControl) frame).Name;
            }

            if (frame is Page)
            {
                return ((Page) frame).Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Built only from the enum value, e.g. FrameType.KeyList gives "KeyList_", with no frame
        /// instance involved.
        /// </summary>
        public string GetSignature(FrameType frameType)
        {
            return frameType + "_";
        }

        /// <summary>
        /// Only a DataContext deriving from VMBase is disposed; a null or other DataContext, and
        /// any Page argument, are ignored. The DataContext is not cleared, so the frame keeps a
        /// reference to the disposed model.
        /// </summary>
        public void RemoveViewModel(object frame)
        {
            if (frame is UserControl)
            {
                object dataContext = ((UserControl)frame).DataContext;

                VMBase viewModel = dataContext as VMBase;
                viewModel?.Dispose();
            }
        }

        /// <summary>
        /// Any FrameType without a case below, including values added to the enum later, ends in
        /// NotSupportedException.
        /// </summary>
        private UserControl Resolve(FrameType frameType)
        {
            switch (frameType)
            {
                case FrameType.SystemList:
                    return new FrameSimpleSystemList(CreateSystemList());
                case FrameType.UserList:
                    // Frames taken from the container get whatever the container injects; this
                    // method adds no view model to them.
                    return IoC.Resolve<FrameSimpleUserList>();

                case FrameType.KeyList:
                    // KeyList and CylinderGroupsCombinedList share this frame class and differ
                    // only in the grouping factory method, which also receives the frame type.
                    return new FrameElementsWithGrouping(GroupingListViewModelFactory.ForKeys(frameType));

                case FrameType.CliqGoKeyList:
                    return new FrameSimpleCLIQGoKeyList(CreateCliqGoKeyList());
                // Both cylinder list variants produce the same frame and a view model built the
                // same way.
                case FrameType.CylinderList:
                case FrameType.CylinderListMini:
                    var cylinderListViewModel = CreateCylinderList();
                    return new FrameSimpleCylinderList(cylinderListViewModel);

                case FrameType.CylinderGroupsCombinedList:
                    return new FrameElementsWithGrouping(GroupingListViewModelFactory.ForCylinders(frameType));

                case FrameType.DownloaderList:
                    return IoC.Resolve<FrameSimpleDownloadersList>();

                case FrameType.KeyRegistry:
                    return IoC.Resolve<FrameSimpleCKeyList>();

                case FrameType.RemoteProgrammingDeviceList:
                    return IoC.Resolve<FrameSimpleRemotePDList>();

                case FrameType.BootloaderList:
                    return IoC.Resolve<FrameSimpleBootloadersList>();

                case FrameType.FirmwareList:
                    return IoC.Resolve<FrameSimpleFirmwareList>();

                case FrameType.ElectronicProductsList:
                    return IoC.Resolve<FrameSimpleElectronicProductsList>();

                case FrameType.MappingList:
                    return new FrameSimpleElectronicProductsMappingList(CreateElectronicProductMappingViewModel());

                case FrameType.AdminToolUserList:
                    return IoC.Resolve<FrameAdminToolUserList>();

                case FrameType.InstallationList:
                    return IoC.Resolve<FrameSimpleInstallationList>();

                case FrameType.AdminToolDatabaseUpdateList:
                    return IoC.Resolve<FrameAdminToolDatabaseUpdateList>();

                case FrameType.AAKeyListFrame:
                    return IoC.Resolve<FrameSimpleAAKeyList>();

                // Three page types resolve to the same action-panel frame.
                case FrameType.StartPage:
                case FrameType.HomePage:
                case FrameType.IndexPage:
                    return IoC.Resolve<FrameActionPanels>();

                case FrameType.SystemCardIR:
                    // Unlike the new-system cards below, this card uses the in-list view model and
                    // builds its phone codes service from the languages service on every call.
                    return new FrameSimpleSystemCardInList(new VMSystemCardInList(IoC.Resolve<IClassFactory>(),InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<Interfaces.Services.IO.LanguagesService.ILanguagesService>())) );

                case FrameType.NewSystemCardIR:
                    return new FrameSimpleSystemCard(CreateVmSystemCard());
                
                case FrameType.ElectronicKeyCardIR:
                    // No view model is supplied here; through the single-argument Generate the
                    // frame's own DataContext, possibly null, goes to the shared store.
                    return new FrameSimpleElectronicKeyCard();

                case FrameType.CylinderCardIR:
                    return IoC.Resolve<FrameSimpleCylinderCard>();
        
                case FrameType.UserCard:
                    // The same class factory instance goes to the user card view model and to its
                    // installation rights service.
                    IClassFactory ucClassFactory = IoC.Resolve<IClassFactory>();
                    return new FrameSimpleUserCard(new VMUserCard(ucClassFactory, InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<Interfaces.Services.IO.LanguagesService.ILanguagesService>()), new CustomizationServices.InstallationRightsService.InstallationRightsService(ucClassFactory)));


                case FrameType.NewAdminUserCard:
                    return IoC.Resolve<FrameSimpleNewAdminUserCard>();

                case FrameType.NewSystemCardPinCode:
                    // Same view model builder as NewSystemCardIR, but a different frame class;
                    // each call builds a fresh view model.
                    return new FrameSimpleNewSystemCard(CreateVmSystemCard());

                case FrameType.NewInstallationCard:
                    return new FrameSimpleInstallationCard(new VMInstallationCard(IoC.Resolve<IClassFactory>(), InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<Interfaces.Services.IO.LanguagesService.ILanguagesService>())));

                case FrameType.AskAccesscardCard:
                    return IoC.Resolve<FrameSimpleAAKeyCard>();

                case FrameType.NewDownloaderCard:
                    return IoC.Resolve<FrameSimpleNewDownloaderCard>();

                case FrameType.DownloaderCard:
                    return IoC.Resolve<FrameSimpleDownloaderCard>();

                case FrameType.FirmwareCard:
                    return IoC.Resolve<FrameSimpleASIC2FirmwareCard>();

                case FrameType.NewFirmwareCard:
                    return IoC.Resolve<FrameSimpleNewASIC2FirmwareCard>();

                case FrameType.ElectronicProductCard:
                    return IoC.Resolve<FrameSimpleElectronicProductCard>();

                case FrameType.NewElectronicProductCard:
                    return IoC.Resolve<FrameSimpleNewElectronicProductCard>();

                case FrameType.KeyRegistryCard:
                    // The initializer runs after the frame constructor, so this view model
                    // overwrites any DataContext the constructor set.
                    return new FrameSimpleCKeyCard { DataContext = new global::ViewModels.CKeyCard.VMCKeyCard(IoC.Resolve<IClassFactory>()) };

                case FrameType.RemoteProgrammingDeviceCard:
                    return new FrameSimpleRemotePDCard { DataContext = new global::ViewModels.PD.VMRemotePDCard(IoC.Resolve<IClassFactory>()) };

                case FrameType.NewInstallationCardPinCode:
                    return new FrameSimpleNewInstallationCard(new VMNewInstallationCard(IoC.Resolve<IClassFactory>(), InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<Interfaces.Services.IO.LanguagesService.ILanguagesService>())));

                case FrameType.MultipleElectronicProductCard:
                    return IoC.Resolve<FrameSimplePreSelectedElectronicProductsCard>();

                case FrameType.ElectronicsInformationCard:
                    return IoC.Resolve<FrameSimpleElectronicInformationCard>();

                case FrameType.SetupOptions:
                    // IClassFactory is resolved twice, once for the view model and once for the
                    // time zone service.
                    return new FrameSimpleSetupOptionsCard(new VMSetupOptions(IoC.Resolve<IClassFactory>(), new TimeZoneServices.TimeZoneService.TimeZoneService(IoC.Resolve<IClassFactory>(), new TimeZoneService.IanaTimeZoneFormatter())));

                case FrameType.Lockchart:
                    // Building the lock chart requires an active system and a current
                    // installation.
                    return new FrameLockChart(CreateLockchartVm());

                case FrameType.KeyGroupCard:
                    return IoC.Resolve<FrameSimpleKeyGroupCard>();

                case FrameType.PersonalSettings:
                    return IoC.Resolve<FrameSimplePDSetupCard>();

                case FrameType.ComputerSetup:
                    return IoC.Resolve<FrameSimpleComputerSetupOptionsGeneralSettings>();

                case FrameType.SelectedFirmwareCard:
                    return new FrameSimplePreSelectedFirmwareDownloaderCard { DataContext = new global::ViewModels.ElectronicProducts.ElectronicProductCard.VMPreSelectedFirmwareDownloaderCard(IoC.Resolve<IClassFactory>()) };

                case FrameType.AuditTrailList:
                    return IoC.Resolve<FrameSimpleAuditEventList>();

                case FrameType.AssignResellerToComputers:
                   return IoC.Resolve<FrameSimpleAssingResellerToSystems>();

                case FrameType.BootloaderCard:
                    return IoC.Resolve<FrameSimpleBootloaderCard>();

                case FrameType.NewBootloaderCard:
                    return IoC.Resolve<FrameSimpleNewBootloaderCard>();

                case FrameType.RemotePDFirmwareCard:
                    return IoC.Resolve<FrameSimpleFirmwareRemotePDCard>();

                case FrameType.RemoteElectronicProductCard:
                    return IoC.Resolve<FrameSimpleRemoteElectronicProductCard>();

                case FrameType.AutomaticBackupSettings:
                    return IoC.Resolve<FrameSimpleAutomaticBackupSettings>();

                // The programming device list of the active system.
                case FrameType.PDList:
                    // The active system is read when the frame is created, so the list stays bound
                    // to that system even if another one becomes active later.
                    return new FrameSimplePDList(new VMFPDList(IoC.Resolve<IClassFactory>(), _contextService.Systems.OpenedSystems.ActiveSystem));

                default:
                    // No message is attached; the frame type is not part of the exception.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gathers the active system, current installation and services through the class factory's
        /// service manager, decides the authorization changer, builds a data source for the system,
        /// applies the stored flip and wraps everything in the lock chart view model. The same
        /// message dialog reports both load and save errors, and the same changer goes to the data
        /// source and the view model.
        /// </summary>
        private static VmLockchart CreateLockchartVm()
        {
            var fct = IoC.Resolve<IClassFactory>();
            var serviceManager = fct.Managers.ServiceManager();
            var contextService = serviceManager.GetService<IApplicationContextService>();
            var system = contextService.Systems.OpenedSystems.ActiveSystem;
            var installation = contextService.Installation.CurrentInstallation;
            var messageDialog = new MessageDialogDesktop(fct);

            // One key-accesses dispatcher is shared by the authorization changer and the data
            // source, so reading and saving key accesses go through the same channel.
            var keyAccessesDispatcher = fct.General.Communications.GenerateTransceiver().KeyAccessesDispatcher;
            
            // Imported systems get a changer that does nothing; other systems get one whose
            // dynamic-key rules depend on the installation's full-access-for-extensions right.
            var authorizationChanger = !system.System.IsImported
                ? BatchAuthorizationChanger(system.System, installation, messageDialog, keyAccessesDispatcher, contextService.Installation.CurrentInstallationRights.AllowFullAccessForExtensions)
                : (IBatchAuthorizationChanger) new NullAuthorizationChanger();

            // The message manager subscribes before the data source is built, so it is attached
            // from the moment the aggregator is handed over.
            var elementChangeAggregator = new ElementChangeAggregator();
            var messageManager = fct.Managers.MessageManager();
            elementChangeAggregator.Subscribe(messageManager);

            // On a load failure the exception is not shown; the dialog displays the fixed
            // lock-chart loading error string.
            var dataSource = new LockchartDataSourceFactory(authorizationChanger, keyAccessesDispatcher, elementChangeAggregator, e => messageDialog.ShowError(Strings.StringHelper.StringGroups.StringGroup_LockChart.ErrorLoadingKeyAccesses)).CreateForSystem(system.System);
            // Restrictions are derived from the LockchartSimple context options for this
            // combination of installation type, authenticated user type and system type.
            var uiRestrictionCriteria = fct.Services.Customization.GenerateUIRestrictionCriteriaFromContextOptionsCollection(ContextOptionsCollectionType.LockchartSimple, installation.InstallationType, contextService.User.AuthenticatedUser.UserType, system.System.SystemType);

            var setupOptionsService = serviceManager.GetService<ISetupOptionsService>();

            // The flip is applied to the data source before the view model exists, so the chart
            // opens in the stored orientation.
            if (setupOptionsService.UserOptions.Lockchart.LockchartFlipped)
            {
                dataSource.Flip();
            }

            var actualFixedReports = fct.Actions.GenerateFixedReportsActions();
            // The flip is kept in the setup options this lock chart was opened with.
            return new VmLockchart(dataSource, serviceManager.GetService<ISimpleTopMenuService>(), uiRestrictionCriteria, authorizationChanger, messageManager, new UnsavedLockchartChangesDialog(messageDialog), actualFixedReports, system)
            {
                Flip = IoC.Resolve<Commands.Lockchart.FlipLockchartCommand>(new IoCParameterData("setupOptionsService", setupOptionsService))
            };
        }

        /// <summary>
        /// Builds the system-type transition, wraps it once for dynamic keys (honouring
        /// allowFullAccessForExtensions) and once for normal keys, and combines both into one
        /// validator. The same validator serves the changer and the applicable-authorization
        /// finder, so checking and finding use one rule set. Saving goes through a service keyed by
        /// installation ID and system ID and shows a fixed error string on failure.
        /// </summary>
        private static IBatchAuthorizationChanger BatchAuthorizationChanger(ISystem system, IInstallation installation, IMessageDialog messageDialog, IKeyAccessesTransceiverDispatcher keyAccessesDispatcher, bool allowFullAccessForExtensions)
        {
            var factory = new AuthorizationTransitionFactory();
            var programmingAgnosticTransition = factory.Create(system.SystemType);
            
            var transitionValidator = new ProgrammingAwareTransition(new DynamicKeyProgrammingAwareTransition(programmingAgnosticTransition, allowFullAccessForExtensions), new NormalKeyProgrammingAwareTransition(programmingAgnosticTransition));

            // The system's ID is read through IEntitySimpleIdentifiable.
            var service = new ErrorHandlingAuthorizationChangeService(new AuthorizationChangeService(installation.ID, ((IEntitySimpleIdentifiable)system).ID, keyAccessesDispatcher), e => messageDialog.ShowError(Strings.StringHelper.StringGroups.StringGroup_LockChart.ErrorSavingKeyAccesses));
            return new BatchAuthorizationChanger(service, transitionValidator, new ApplicableAuthorizationFinder(transitionValidator));
        }

        /// <summary>
        /// Builds the key data source for the active system and the order it was opened by, wraps
        /// that one source as filterable and as selectable for the list view model, and places the
        /// list in a keys panel. The mark-for-programming observer goes to both the data source and
        /// the panel, so both report to the same observer.
        /// </summary>
        private static VMFCLIQGoKeyList CreateCliqGoKeyList()
        {
            var clz = IoC.Resolve<IClassFactory>();
            var keysDispatcher = clz.General.Communications.GenerateTransceiver().ElectronicKeysDispatcher;
            var serviceManager = clz.Managers.ServiceManager();
            var contextService = serviceManager.GetService<IApplicationContextService>();
            var messageManager = clz.Managers.MessageManager();
            var openedSystem = contextService.Systems.OpenedSystems.ActiveSystem;
            var system = openedSystem.System;
            var markForProgrammingObserver = new MarkForProgrammingElectronicKeyObserver(contextService);
            var exceptionHandler = GeneralExceptionUtilsFacade.Instance;
            // Starts with the default arrangement; sorting choices come from the element sorting
            // items.
            ArrangementData<ElementSortingField> arrangementData = ArrangementData<ElementSortingField>.Default;
            IArrangeableDataSource<ArrangementData<ElementSortingField>> dataSource = DataSourceFactory.ForKeys(system, keysDispatcher, contextService, openedSystem.OpenedByOrderId, markForProgrammingObserver, arrangementData, exceptionHandler);
            var filterableDataSource = new FilterableDataSource(dataSource);
            var filteredInfiniteScrollDataSource = new SelectableDataSource<IArrangeableDataSource<ArrangementData<ElementSortingField>>>(dataSource, true);
            var listVm = new ListViewModel<ElementSortingField>(filteredInfiniteScrollDataSource, filterableDataSource, SortingItemCollectionFactory.ElementSortingItems());
            var commandsService = serviceManager.GetService<IContextOptionCommandsService>();
            var actionsToIssue = clz.Managers.ActionManager().SystemActions(openedSystem).ElectronicKeysActions;
            var topMenuService = serviceManager.GetService<ISimpleTopMenuService>();
            return new VMFCLIQGoKeyList(new KeysPanel<ListViewModel<ElementSortingField>>(clz, messageManager, commandsService, actionsToIssue, clz.Services.Customization, topMenuService, clz.Frames, openedSystem, listVm, markForProgrammingObserver, contextService), messageManager, commandsService, openedSystem, clz.General.Misc.GenerateDesktopAlertManager());
        }

        /// <summary>
        /// The system list needs no opened system. The unwrapped source and the systems dispatcher
        /// are also passed straight to the view model, besides the list view model that wraps the
        /// source.
        /// </summary>
        private static VMFSystemList CreateSystemList()
        {
            var clz = IoC.Resolve<IClassFactory>();
            
            var systemsDispatcher = clz.General.Communications.GenerateTransceiver().SystemsDispatcher;
            var exceptionHandler = GeneralExceptionUtilsFacade.Instance;

            IArrangeableDataSource<ArrangementData<SystemSortingField>> systemsSource =
                DataSourceFactory.ForSystems(ArrangementData<SystemSortingField>.Default, exceptionHandler);
            var filterableDataSource = new FilterableDataSource(systemsSource);
            var selectableDataSource = new SelectableDataSource<IArrangeableDataSource<ArrangementData<SystemSortingField>>>(systemsSource, true);
            var systemListViewModel = new ListViewModel<SystemSortingField>(selectableDataSource, filterableDataSource, SortingItemCollectionFactory.SystemSortingItems());

            return new VMFSystemList(clz, systemListViewModel, systemsSource, systemsDispatcher);
        }

        /// <summary>
        /// Builds the cylinder data source for the active system with the cylinder list actions and
        /// a mark-for-programming observer, wraps it like the other lists, and adds a cylinder card
        /// and an updater. The observer instance handed to the data source is the same one the view
        /// model receives.
        /// </summary>
        private static VMFCylinderList CreateCylinderList()
        {
            var clz = IoC.Resolve<IClassFactory>();
            var cylindersDispatcher = clz.General.Communications.GenerateTransceiver().CylindersDispatcher;
            var serviceManager = clz.Managers.ServiceManager();
            var contextService = serviceManager.GetService<IApplicationContextService>();
            var openedSystem = contextService.Systems.OpenedSystems.ActiveSystem;
            var actionsToIssue = clz.Managers.ActionManager().SystemActions(openedSystem).CylinderListActions;
            var cylinderObserversToNotifyPossibleChanges = new MarkForProgrammingCylinderObserver(contextService);
            ArrangementData<ElementSortingField> arrangementData = ArrangementData<ElementSortingField>.Default;
            IGeneralExceptionUtils exceptionHandler = GeneralExceptionUtilsFacade.Instance;

            IArrangeableDataSource<ArrangementData<ElementSortingField>> dataSource =
                DataSourceFactory.ForCylinders(openedSystem.System, cylindersDispatcher,
                    actionsToIssue, cylinderObserversToNotifyPossibleChanges, arrangementData, contextService,
                    openedSystem.OpenedByOrderId, exceptionHandler);
            var filterableDataSource = new FilterableDataSource(dataSource);
            var selectableDataSource = new SelectableDataSource<IArrangeableDataSource<ArrangementData<ElementSortingField>>>(dataSource, true);
            var listVM = new ListViewModel<ElementSortingField>(selectableDataSource, filterableDataSource, SortingItemCollectionFactory.ElementSortingItems());

            // The updater reads the source back from the finished list view model, so it must be
            // created after listVM.
            return new VMFCylinderList(clz, listVM, cylinderObserversToNotifyPossibleChanges, openedSystem, contextService.User.AuthenticatedUser.UserType, contextService.Installation.InstallationType, CylinderCardFactory.CreateCylinderCard(clz, serviceManager.GetService<IContextOptionCommandsService>(), contextService, serviceManager.GetService<ICylindersService>(openedSystem), openedSystem), new global::ViewModels.Frames.CylinderUpdater(listVM.DataSource.Source));
        }

        /// <summary>
        /// Used for both new-system card types, so each call returns a separate view model; one
        /// resolved factory goes to the time zone service and a second resolve goes to the view
        /// model.
        /// </summary>
        private static VMSystemCard CreateVmSystemCard()
        {
            var clz = IoC.Resolve<IClassFactory>();
            return new VMSystemCard(IoC.Resolve<IClassFactory>(), InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(IoC.Resolve<Interfaces.Services.IO.LanguagesService.ILanguagesService>()), new TimeZoneServices.TimeZoneService.TimeZoneService(clz,  new TimeZoneService.IanaTimeZoneFormatter()));
        }

        /// <summary>
        /// Not static because it needs _clientFactory and _contextService. Builds a dispatcher over
        /// the administrator service, layers the rules loader (base loader, then exception
        /// handling, then cancellation), and shares one message dialog, translations object,
        /// commands factory, action set and deletion confirmation between the loader and the view
        /// model.
        /// </summary>
        private VMElectronicProductMappingList CreateElectronicProductMappingViewModel()
        {
            var clz = IoC.Resolve<IClassFactory>();
            IAdministratorElectronicProductsServiceContract electronicProductsServiceContract = _clientFactory.CreateAdministratorElectronicProductsService();
            // The dispatcher receives a context resolved from the container, while the
            // authorization checks below use the injected _contextService.
            Interfaces.Services.ApplicationContext.IApplicationContextService context = IoC.Resolve<Interfaces.Services.ApplicationContext.IApplicationContextService>();
            var messageDialog = new MessageDialogDesktop(clz);
            var jobManager = clz.Managers.JobManager();
            var electronicProductsMappingDispatcher =
                new ElectronicProductsMappingDispatcher(electronicProductsServiceContract, context, new WebJobRunner(jobManager));
            var issueFactory = new MappingRuleLoaderIssueFactory(messageDialog);

            var exceptionUtils = GeneralExceptionUtilsFacade.Instance;

            // The process indicator and the web job runner wrap the same job manager.
            var commandsFactory = new UiCommandsFactory(new UiProcessIndicator(jobManager));
            var electronicProductMappingTranslations = new ElectronicProductMappingTranslations();
            var deletionConfirmationAction = new DeleteMappingRuleConfirmationAction(messageDialog, electronicProductMappingTranslations);
            var actions = MappingActionsFactory.ElectronicProductMappingAction(messageDialog,electronicProductMappingTranslations,electronicProductsMappingDispatcher, exceptionUtils);

            ICancelableMappingRulesLoader mappingRulesLoader = new CancelableMappingRulesLoader(
                    new MappingRulesLoaderExceptionHandling(
                            new MappingRulesLoader(electronicProductsMappingDispatcher, commandsFactory,
                                actions, deletionConfirmationAction),
                        exceptionUtils, issueFactory));
            IMappingListLeaveConfirmationDialog leaveConfirmationDialog = new MappingListLeaveConfirmationDialog(messageDialog, electronicProductMappingTranslations);
            
            var factory = new ElectronicProductUserAuthorizationFactory(new UserAuthorizationFactory(_contextService));
           
            // Both permissions are evaluated once while the list is built and passed on as plain
            // booleans, so later changes to the user's rights are not picked up by this view
            // model.
            bool isCurrentUserAuthorizedToCreateOrModify = factory.CreateForMappingCreationOrModification().IsCurrentUserAuthorized();
            bool isCurrentUserAuthorizedToDelete = factory.CreateForMappingDeletion().IsCurrentUserAuthorized();

            return new VMElectronicProductMappingList(mappingRulesLoader, commandsFactory, actions, leaveConfirmationDialog, deletionConfirmationAction, isCurrentUserAuthorizedToCreateOrModify, isCurrentUserAuthorizedToDelete);
        }
    }
}
