using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services.ApplicationContext;
using IoCContainer;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using Optional;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// Builds the paged data sources of the system, key, cylinder and group lists: each reads its
    /// pages from the server for its arrangement and turns the elements into list rows.
    /// </summary>
    public static class DataSourceFactory
    {
        public const int PageSize = 100;

        public static IArrangeableDataSource<ArrangementData<SystemSortingField>> ForSystems(ArrangementData<SystemSortingField> arrangement, IGeneralExceptionUtils exceptionUtils)
        {
            var classFactory = IoC.Resolve<IClassFactory>();
            var pageService = new CurrentInstallationSystems(classFactory.Managers.ServiceManager().GetService<IApplicationContextService>(), classFactory.General.Communications.GenerateTransceiver().SystemsDispatcher);
            return Paged(new ElementPageProvider<ISystem, ArrangementData<SystemSortingField>>(pageService, Rows<ISystem>(s => new SystemListItemViewModel(s))), arrangement, exceptionUtils);
        }

        public static IArrangeableDataSource<ArrangementData<ElementSortingField>> ForCylinders(ISystem system, ICylindersTransceiverDispatcher dispatcher,
            Interfaces.Actions.SystemActions.ICylinderListActions actions, MarkForProgrammingCylinderObserver markObserver, ArrangementData<ElementSortingField> arrangement,
            IApplicationContextService contextService, Option<string> orderExternalId, IGeneralExceptionUtils exceptionUtils)
        {
            var pageService = new CylindersPageService(system, dispatcher, contextService, orderExternalId);
            return Paged(new ElementPageProvider<ICylinder, ArrangementData<ElementSortingField>>(pageService, CylinderRows()), arrangement, exceptionUtils);
        }

        public static IArrangeableDataSource<ArrangementData<ElementSortingField>> ForKeys(ISystem system, IElectronicKeysTransceiverDispatcher dispatcher,
            IApplicationContextService contextService, Option<string> orderExternalId, MarkForProgrammingElectronicKeyObserver markObserver,
            ArrangementData<ElementSortingField> arrangement, IGeneralExceptionUtils exceptionUtils)
        {
            var keys = new RangePageService<IElectronicKey, KeysArrangement>((a, page, size) => dispatcher.GetElectronicKeysRangeBySystem(a, page, size, system), KeysToProgram(system, dispatcher, contextService, orderExternalId));
            return Paged(new ElementPageProvider<IElectronicKey, ArrangementData<ElementSortingField>>(new KeysElementPageService(keys), KeyRows()), arrangement, exceptionUtils);
        }

        public static IArrangeableDataSource<ArrangementData<GroupSortingField>> ForKeyGroups(ISystem system, int installationId, IKeyGroupsTransceiverDispatcher dispatcher,
            ArrangementData<GroupSortingField> arrangement, IdsSelectionObserver idsSelectionObserver, IGeneralExceptionUtils exceptionUtils)
        {
            var provider = new ElementPageProvider<IKeyGroup, ArrangementData<GroupSortingField>>(new KeyGroupsPageService(system, dispatcher), Rows<IKeyGroup>(g => KeyGroupListItemViewModel.Create(g, idsSelectionObserver)));
            return Paged(provider, arrangement, exceptionUtils);
        }

        public static IArrangeableDataSource<ArrangementData<GroupSortingField>> ForCylinderGroups(ISystem system, int installationId, ICylinderGroupsDispatcher dispatcher,
            ArrangementData<GroupSortingField> arrangement, IdsSelectionObserver idsSelectionObserver, IGeneralExceptionUtils exceptionUtils, ILegacyCylinderGroupFactory legacyCylinderGroupFactory)
        {
            var groups = Rows<CylinderGroupSOWithCylinderCount>(g => new CylinderGroupListItemViewModel(g.ID, idsSelectionObserver, g.Name.ValueOr(string.Empty), g.CylinderCount));
            return Paged(new CylinderGroupDataPageProvider(dispatcher, groups, legacyCylinderGroupFactory, system), arrangement, exceptionUtils);
        }

        /// <summary>
        /// The keys alone, or each group's header followed by its keys, as the arrangement asks.
        /// </summary>
        public static IArrangeableDataSource<KeyArrangementWithGrouping> ForGroupedKeys(ISystem system, IElectronicKeysTransceiverDispatcher dispatcher,
            IApplicationContextService contextService, Option<string> orderExternalId, MarkForProgrammingElectronicKeyObserver markObserver,
            KeyArrangementWithGrouping arrangement, IGeneralExceptionUtils exceptionUtils)
        {
            var idsToProgram = KeysToProgram(system, dispatcher, contextService, orderExternalId);
            var keys = new RangePageService<IElectronicKey, KeysArrangement>((a, page, size) => dispatcher.GetElectronicKeysRangeBySystem(a, page, size, system), idsToProgram);
            var groupedKeys = new RangePageService<ElementsGrouping<IElectronicKey>, KeysArrangement>((a, page, size) => dispatcher.GetElectronicKeysGroupedRangeBySystem(a, page, size, system), idsToProgram);
            var provider = new DataPageProviderFacade<KeysArrangement>(
                new ElementPageProvider<IElectronicKey, KeysArrangement>(keys, KeyRows()),
                new GroupedKeysDataPageProvider(groupedKeys, KeyRows(), GroupRows<IElectronicKey>()));
            return Paged(provider, arrangement, exceptionUtils);
        }

        /// <summary>
        /// The cylinders alone, or the legacy, mechanical and group headers each followed by their
        /// cylinders, as the arrangement asks.
        /// </summary>
        public static IArrangeableDataSource<CylinderArrangementWithGrouping> ForGroupedCylinders(ISystem system, IApplicationContextService contextService,
            Option<string> orderExternalId, CylinderArrangementWithGrouping arrangement, IGeneralExceptionUtils exceptionUtils, ICylindersTransceiverDispatcher dispatcher,
            MarkForProgrammingCylinderObserver markObserver, Interfaces.Actions.SystemActions.ICylinderListActions actions, ICylinderGroupsDispatcher cylinderGroupsDispatcher,
            ILegacyCylinderGroupFactory legacyCylinderGroupFactory)
        {
            var idsToProgram = new IdsToProgramLoader(
                () => contextService.SelectedListProgramItems.SelectedCylinders != null,
                () => contextService.SelectedListProgramItems.LoadCylinders(dispatcher.GetCylindersToProgramAsync(system.Ref_IDInstallation, system.ID, orderExternalId)));
            var cylinders = new RangePageService<ICylinder, CylinderArrangement>((a, page, size) => dispatcher.GetCylindersRangeBySystem(a, page, size, system), idsToProgram);
            var provider = new DataPageProviderFacade<CylinderArrangement>(
                new ElementPageProvider<ICylinder, CylinderArrangement>(cylinders, CylinderRows()),
                new GroupedCylindersDataPageProvider(dispatcher, legacyCylinderGroupFactory, system, CylinderRows(), GroupRows<ICylinder>(), idsToProgram));
            return Paged(provider, arrangement, exceptionUtils);
        }

        private static IArrangeableDataSource<TArrangement> Paged<TArrangement>(IDataPageProvider<TArrangement> provider, TArrangement arrangement, IGeneralExceptionUtils exceptionUtils)
            => new PagedDataSource<TArrangement>(provider, arrangement, PageSize, exceptionUtils);

        private static ElementListItemConverter<T> Rows<T>(System.Func<T, IFilterableListBoxItem> convert) => new ElementListItemConverter<T>(convert);

        private static ElementListItemConverter<ICylinder> CylinderRows() => Rows<ICylinder>(c => new CylinderListItemViewModel(c));

        private static ElementListItemConverter<IElectronicKey> KeyRows() => Rows<IElectronicKey>(k => new KeyListItemViewModel(k));

        private static ElementListItemConverter<ElementsGrouping<T>> GroupRows<T>()
            => Rows<ElementsGrouping<T>>(g => new FilterableListBoxGroup(g.GroupName, g.TotalFilteredCount, g.TotalCount, new IntIdentity(g.Id)));

        /// <summary>
        /// The systems of the installation current when a page is read: the list shown while
        /// another installation is chosen reads that one's once it is read again.
        /// </summary>
        private class CurrentInstallationSystems : IElementPageService<ISystem, ArrangementData<SystemSortingField>>
        {
            private readonly IApplicationContextService _context;
            private readonly ISystemsTransceiverDispatcher _dispatcher;

            public CurrentInstallationSystems(IApplicationContextService context, ISystemsTransceiverDispatcher dispatcher)
            {
                _context = context;
                _dispatcher = dispatcher;
            }

            public Task<DataPage<ISystem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, ArrangementData<SystemSortingField> arrangement) =>
                new SystemsPageService(_context.Installation.CurrentInstallation, _dispatcher).GetDataPageAsync(pageIndex, pageSize, arrangement);
        }

        private static ICheckIdsToProgramLoaded KeysToProgram(ISystem system, IElectronicKeysTransceiverDispatcher dispatcher, IApplicationContextService contextService, Option<string> orderExternalId)
            => new IdsToProgramLoader(
                () => contextService.SelectedListProgramItems.SelectedKeys != null,
                () => contextService.SelectedListProgramItems.LoadElectronicKeys(dispatcher.GetElectronicKeysToProgramAsync(system.Ref_IDInstallation, system.ID, orderExternalId)));
    }
}
