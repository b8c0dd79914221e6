/*
 * Builds the grouped cylinder and key list screens by wiring data sources, selection and filter
 * wrappers, sorting items, panels and cards by hand around the active system of the application
 * context. Each method first builds a group data source and list, then an element arrangement
 * seeded from the group sorting, selection mode and default filter, then the element source and
 * grouped list that share one group selection observer. A group panel and an element panel are
 * finally joined into a VmElementsWithGrouping returned as VMLanguage. Both methods need an active
 * opened system, whose context supplies the system, installation id and order id.
 */
using Heimdal.Frames.Cards;
using IoCContainer;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.ElectronicKeys;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Types.Views;
using ViewModels.Base;
using ViewModels.Frames;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;

namespace Heimdal.ClassFactories.Parts.Containers
{
    public class GroupingListViewModelFactory
    {
        #region Public methods

        /// <summary>
        /// Cylinder groups get their own dispatcher and legacy group factory, and both are also
        /// handed to the grouped cylinder source, so the cylinder list and the group panel draw
        /// groups from the same objects.
        /// </summary>
        public static VMLanguage ForCylinders(FrameType frameType)
        {
            var classFactory = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();
            var serviceManager = classFactory.Managers.ServiceManager();
            var applicationContext = serviceManager.GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>();
            var messageManager = classFactory.Managers.MessageManager();
            // The active system context fixes everything built below to one system and to the
            // order id it was opened by.
            var systemContext = applicationContext.Systems.OpenedSystems.ActiveSystem;
            var system = systemContext.System;

            // One observer holds the selected group ids and selection mode; the group source,
            // group factory, arrangement, grouped list and GroupsSelection all receive this same
            // instance.
            var groupsIdsSelectionObserver = new IdsSelectionObserver();
            // Default group arrangement; its Filter is copied into the element arrangement below
            // so groups and elements start with the same group filter.
            var defaultGroupsArrangement = ArrangementData<GroupSortingField>.Default;


            var generalExceptionUtils = ExceptionUtils.GeneralExceptionUtilsFacade.Instance;
            // Cylinder groups are fetched by this dispatcher through a WebJobRunner on the job
            // manager, not through the transceiver used for cylinders.
            var cylinderGroupsDispatcher = new Transceivers.Online.Dispatchers.CylinderGroupsDispatcher(classFactory, new Transceivers.Online.Dispatchers.WebJobRunner(classFactory.Managers.JobManager()), applicationContext);

            var cylinderGroupsFactory = new global::ViewModels.Frames.KeyGroupList.LegacyCylinderGroupFactory(groupsIdsSelectionObserver);

            var cylinderGroupsDataSource = DataSourceFactory.ForCylinderGroups(system, system.Ref_IDInstallation, cylinderGroupsDispatcher, defaultGroupsArrangement, groupsIdsSelectionObserver, generalExceptionUtils, cylinderGroupsFactory);

            var cylindersMarkObserver = new MarkForProgrammingCylinderObserver(applicationContext);

            // Groups are wrapped with true here, elements with false further down; the filterable
            // wrapper takes the raw group source, not the selectable wrapper.
            var selectableCylinderGroupsDataSource = new SelectableDataSource<IArrangeableDataSource<ArrangementData<GroupSortingField>>>(cylinderGroupsDataSource, true);
            var filterableCylinderGroupDataSource = new FilterableDataSource(cylinderGroupsDataSource);
            // This one sorting collection drives the group list, seeds GroupsSorting in the
            // arrangement and is passed to the grouped list too.
            var cylinderGroupSortingItems = SortingItemCollectionFactory.GroupsSortingItems();
            var cylinderGroupListViewModel = new global::ViewModels.Frames.CylinderList.ListViewModel<GroupSortingField>(selectableCylinderGroupsDataSource, filterableCylinderGroupDataSource, cylinderGroupSortingItems);

            // Also selects mechanical cylinders and electronic ones outside any group; the group
            // fields are read once here, and GroupsSorting is null when no sorting is set.
            var arrangement = new CylinderArrangementWithGrouping();
            arrangement.Arrangement = new CylinderArrangement
            {
                SelectElectronicOutsideGroup = true,
                SelectMechanical = true,
                GroupsSorting = cylinderGroupSortingItems.Sorting?.Mode,
                IncludeOrExcludeGroups = groupsIdsSelectionObserver.SelectionMode,
                GroupsFilter = defaultGroupsArrangement.Filter
            };

            // Actions and the cylinder dispatcher are taken for the active system context.
            var cylinderListActions = classFactory.Managers.ActionManager().SystemActions(systemContext).CylinderListActions;
            var cylindersTransceiverDispatcher = classFactory.General.Communications.GenerateTransceiver().CylindersDispatcher;

            // The grouped cylinder source also takes the group dispatcher and group factory,
            // alongside the mark observer.
            var cylindersDataSource = DataSourceFactory.ForGroupedCylinders(system, applicationContext, systemContext.OpenedByOrderId, arrangement, generalExceptionUtils, cylindersTransceiverDispatcher, cylindersMarkObserver, cylinderListActions, cylinderGroupsDispatcher, cylinderGroupsFactory);

            var selectableDataSource = new SelectableDataSource<IArrangeableDataSource<CylinderArrangementWithGrouping>>(cylindersDataSource, false);
            var filterableDataSource = new FilterableDataSource(cylindersDataSource);
            var sortingItems = SortingItemCollectionFactory.ElementSortingItems();

            // Joins element and group sources, both sorting collections and the shared observer;
            // CylinderArrangementFactory is the class nested in KeyArrangementFactory.
            var cylinderList = new GroupedElementListViewModel<CylinderArrangementWithGrouping>(selectableDataSource, selectableCylinderGroupsDataSource, filterableDataSource, filterableCylinderGroupDataSource, sortingItems, cylinderGroupSortingItems, groupsIdsSelectionObserver, new KeyArrangementFactory.CylinderArrangementFactory());
            // Pairs the shared observer with the group data source for the group panel.
            var cylinderGroupsSelection = new GroupsSelection(groupsIdsSelectionObserver, cylinderGroupsDataSource);

            var contextOptionCommandsService = serviceManager.GetService<Interfaces.UI.ContextOptions.IContextOptionCommandsService>();
            var iconSelecetService = serviceManager.GetService<Interfaces.Services.ICylindersService>(systemContext);
            // The cylinder card receives the cylinders service resolved for this system context.
            var cardUC = CylinderCardFactory.CreateCylinderCard(classFactory, contextOptionCommandsService, applicationContext, iconSelecetService, systemContext);

            // CylinderUpdater gets the Source behind the list's data source, and the commands get
            // the frame type passed in.
            var cylindersPanel = new global::ViewModels.Frames.CylindersPanel(cylinderList, cardUC, messageManager, systemContext, classFactory.Frames, new CylinderUpdater(cylinderList.DataSource.Source), new CylinderListCommands(classFactory, systemContext, cylinderList, frameType));

            var cylinderGroupCardViewModel = new CylinderGroupCardViewModel();
            // The card control and the group panel hold the same group card view model.
            var cylinderGroupCardUC = new FrameCylinderGroupCard(cylinderGroupCardViewModel);

            var cylinderGroupsPanel = new global::ViewModels.Frames.CylinderGroupsPanel(cylinderGroupCardUC, cylinderGroupListViewModel, cylinderGroupsSelection, cylinderGroupCardViewModel, systemContext, messageManager);


            // Cylinders get DeleteGroupOrCylinderNullCommandHandler, while keys get a handler from
            // DeleteGroupOrKeyCommandHandler.Create.
            return new VmElementsWithGrouping<CylinderListItemViewModel, ICylinderGroupListItemViewModel, CylinderArrangementWithGrouping>(
                messageManager,
                classFactory.General.Misc.GenerateDesktopAlertManager(),
                cylinderGroupsPanel,
                cylindersPanel,
                frameType,
                new global::ViewModels.Frames.DeleteGroupOrCylinderNullCommandHandler());
        }


        /// <summary>
        /// Follows the cylinder build, but both dispatchers come from the transceiver, the group
        /// source takes no group factory, the arrangement sets no mechanical or outside-group
        /// flags, and the panels use the system's key actions and services.
        /// </summary>
        public static VMLanguage ForKeys(FrameType frameType)
        {
            var classFactory = IoC.Resolve<Interfaces.ClassFactory.IClassFactory>();

            // GenerateTransceiver is called once for each dispatcher, and each property is read
            // from the instance that call returns.
            var keyGroupsDispatcher = classFactory.General.Communications.GenerateTransceiver().KeyGroupsDispatcher;
            var electronicKeysTransceiverDispatcher = classFactory.General.Communications.GenerateTransceiver().ElectronicKeysDispatcher;

            var serviceManager = classFactory.Managers.ServiceManager();
            var applicationContext = serviceManager.GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>();
            var messageManager = classFactory.Managers.MessageManager();
            var systemContext = applicationContext.Systems.OpenedSystems.ActiveSystem;
            var system = systemContext.System;
            // The key group source gets the installation id, while the grouped key source gets the
            // system itself.
            var installationId = system.Ref_IDInstallation;

            // The same mark observer goes to the grouped key source, the keys panel and the key
            // group panel.
            var keysMarkObserver = new MarkForProgrammingElectronicKeyObserver(applicationContext);


            var groupsIdsSelectionObserver = new IdsSelectionObserver();
            var defaultGroupsArrangement = ArrangementData<GroupSortingField>.Default;
            var generalExceptionUtils = ExceptionUtils.GeneralExceptionUtilsFacade.Instance;

            var keyGroupsDataSource = DataSourceFactory.ForKeyGroups(system, installationId, keyGroupsDispatcher, defaultGroupsArrangement, groupsIdsSelectionObserver, generalExceptionUtils);

            var selectableKeyGroupsDataSource = new SelectableDataSource<IArrangeableDataSource<ArrangementData<GroupSortingField>>>(keyGroupsDataSource, true);
            var filterableKeyGroupDataSource = new FilterableDataSource(keyGroupsDataSource);
            var keyGroupSortingItems = SortingItemCollectionFactory.GroupsSortingItems();
            var keyGroupListViewModel = new global::ViewModels.Frames.CylinderList.ListViewModel<GroupSortingField>(selectableKeyGroupsDataSource, filterableKeyGroupDataSource, keyGroupSortingItems);

            // Seeded like the cylinder arrangement: sorting mode, null without Sorting, plus the
            // selection mode and default group filter, all read once here.
            var arrangement = new KeyArrangementWithGrouping();
            arrangement.Arrangement = new KeysArrangement
            {
                GroupsSorting = keyGroupSortingItems.Sorting?.Mode,
                IncludeOrExcludeGroups = groupsIdsSelectionObserver.SelectionMode,
                GroupsFilter = defaultGroupsArrangement.Filter
            };

            var keysDataSource = DataSourceFactory.ForGroupedKeys(system, electronicKeysTransceiverDispatcher, applicationContext, systemContext.OpenedByOrderId, keysMarkObserver, arrangement, generalExceptionUtils);
            var filterableKeysDataSource = new FilterableDataSource(keysDataSource);
            // Both wrappers take keysDataSource directly, and this selectable one is also handed
            // to the key group panel.
            var selectableKeysDataSource = new SelectableDataSource<IArrangeableDataSource<KeyArrangementWithGrouping>>(keysDataSource, false);

            // Here KeyArrangementFactory itself is used, not its nested cylinder factory.
            var keysList = new GroupedElementListViewModel<KeyArrangementWithGrouping>(selectableKeysDataSource, selectableKeyGroupsDataSource, filterableKeysDataSource, filterableKeyGroupDataSource, SortingItemCollectionFactory.ElementSortingItems(), keyGroupSortingItems, groupsIdsSelectionObserver, new KeyArrangementFactory());
            var keyGroupsSelection = new GroupsSelection(groupsIdsSelectionObserver, keyGroupsDataSource);

            var contextOptionCommandsService = serviceManager.GetService<Interfaces.UI.ContextOptions.IContextOptionCommandsService>();
            var systemsActions = classFactory.Managers.ActionManager().SystemActions(systemContext);
            var electronicKeysActions = systemsActions.ElectronicKeysActions;
            var keyGroupsActions = systemsActions.KeyGroupsActions;
            var simpleTopMenuService = serviceManager.GetService<Interfaces.Services.ISimpleTopMenuService>();


            var keysPanel = new KeysPanel<GroupedElementListViewModel<KeyArrangementWithGrouping>>(classFactory, messageManager, contextOptionCommandsService, electronicKeysActions, classFactory.Services.Customization, simpleTopMenuService, classFactory.Frames, systemContext, keysList, keysMarkObserver, applicationContext);
            // The key group panel gets the selectable key source, the electronic keys service for
            // this context and the key mark observer.
            var keyGroupPanel = new KeyGroupsPanel(classFactory, messageManager, keyGroupsActions, keyGroupListViewModel, keyGroupsSelection, selectableKeysDataSource, systemContext, serviceManager.GetService<Interfaces.Services.IElectronicKeysService>(systemContext), applicationContext, keysMarkObserver);

            return new VmElementsWithGrouping<KeyListItemViewModel, KeyGroupListItemViewModel, KeyArrangementWithGrouping>
                (messageManager,
                classFactory.General.Misc.GenerateDesktopAlertManager(),
                keyGroupPanel,
                keysPanel,
                frameType,
                DeleteGroupOrKeyCommandHandler.Create(contextOptionCommandsService, systemContext));
        }
        #endregion
    }
}
