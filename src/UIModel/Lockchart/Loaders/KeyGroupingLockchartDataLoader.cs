/*
 * Serves a lockchart whose rows are key groups; an expanded group is followed by rows for its
 * elements. Load asks the group state container to map the requested rows onto groups. It loads
 * the in-range header rows through the group loader, using a fragment built from the container and
 * the mappings. It then passes every mapping to ExpandedGroupInternalLoader with a strategy made
 * for the current dataSize. Totals add the cached group total to the container's expanded element
 * count. Element-count updates, and the toggle component's callback, raise TotalItemsChanged with
 * that recomputed sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Optional;
using Optional.Unsafe;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public class KeyGroupingLockchartDataLoader : ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto>, IGroupModeHandler, ILockchartTotalItemsProviderWithUpdates
    {
        private readonly ILockchartDataLoader<Coordinates, KeyGroupLockchartMatrixFragmentDto> _groupLoader;
        private readonly ExpandedGroupInternalLoader _expandedGroupLoader;
        private readonly Func<Coordinates, IExpandedGroupLoadingStrategy<LockchartMatrixFragmentDto>> _expandedGroupLoaderStrategyFactory;
        private readonly ILockchartTotalItemsProvider _groupTotalItemsProvider;
        private readonly IGroupStateContainer _groupStateContainer;
        private readonly GroupModeHandlingComponent _groupModeHandlingComponent;

        /// <summary>
        /// This is None until GetTotalItems has awaited the provider once. Updates that arrive
        /// before then are ignored, and ComputeTotalItems needs it to be set.
        /// </summary>
        private Option<LockchartTotalItems> _totalGroups = Option.None<LockchartTotalItems>();

        /// <summary>
        /// Each created loader gets its own ExpandedGroupInternalLoader, plus a factory that wraps
        /// innerElementLoader in an ExpandedKeyGroupLoadingStrategy for each Load's dataSize.
        /// </summary>
        public static KeyGroupingLockchartDataLoader Create(
            ILockchartDataLoader<Coordinates, KeyGroupLockchartMatrixFragmentDto> groupLoader,
            ILockchartDataLoader<GroupLockchartOffsets, LockchartMatrixFragmentDto> innerElementLoader,
            ILockchartTotalItemsProvider groupTotalItemsProvider,
            IGroupStateContainer groupStateContainer) => 
            new KeyGroupingLockchartDataLoader(groupLoader, new ExpandedGroupInternalLoader(), (dataSize) => 
                new ExpandedKeyGroupLoadingStrategy(innerElementLoader, dataSize), groupTotalItemsProvider, groupStateContainer);

        private KeyGroupingLockchartDataLoader(
            ILockchartDataLoader<Coordinates, KeyGroupLockchartMatrixFragmentDto> groupLoader, 
            ExpandedGroupInternalLoader expandedGroupLoader,
            Func<Coordinates, IExpandedGroupLoadingStrategy<LockchartMatrixFragmentDto>> expandedGroupLoaderStrategyFactory,
            ILockchartTotalItemsProvider groupTotalItemsProvider,
            IGroupStateContainer groupStateContainer)
        {
            _groupLoader = groupLoader;
            _expandedGroupLoader = expandedGroupLoader;
            _expandedGroupLoaderStrategyFactory = expandedGroupLoaderStrategyFactory;
            _groupTotalItemsProvider = groupTotalItemsProvider;
            _groupStateContainer = groupStateContainer;
            _groupModeHandlingComponent = new GroupModeHandlingComponent(groupStateContainer, () =>
            {
                TotalItemsChanged?.Invoke(this, ComputeTotalItems());
            });
        }

        public void SubscribeToUpdates(ILockchartElementUpdatesSource updatesSource)
        {
            updatesSource.ElementCountChanged += OnTotalGroupsChanged;
        }

        public void Load(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, Coordinates dataCoordinates, Coordinates dataSize, Coordinates sourceFrom, Coordinates sourceTo,
            Coordinates targetOffset)
        {
            //loading all elements that are to be initially shown
            var lastLockchartElement = dataCoordinates.Y + sourceTo.Y - sourceFrom.Y;
            // Example: dataCoordinates.Y 10, sourceFrom.Y 0 and sourceTo.Y 4 give rows 10..14 to
            // map onto groups.
            var intialOffsetMapping =
                _groupStateContainer.GetGroupLockchartMappings(dataCoordinates.Y, lastLockchartElement);
            // Only in-range header rows go to the group loader. Mappings for expanded groups whose
            // header lies above the range stay in intialOffsetMapping for the expanded pass.
            var visibleMappings = intialOffsetMapping.Where(m => m.GroupVisible).ToList();
            // With no header in range, the group load and the clear are skipped, but expanded
            // elements are still loaded below.
            if (visibleMappings.Any())
            {
                // The container emits one mapping per consecutive group index, and once a mapping
                // is visible all later ones are too. So the visible groups form a run described by
                // the first index and a count.
                var visibleDataCoordinatesY = visibleMappings.First().GroupOffset;
                var visibleDataSizeY = visibleMappings.Count;
                
                var visibleDataCoordinates = new Coordinates(dataCoordinates.X, visibleDataCoordinatesY);
                var visibleDataSize = new Coordinates(dataSize.X, visibleDataSizeY);
                var visibleSourceFrom = sourceFrom;
                // The Y range shrinks to the number of group rows, because expanded element rows
                // in the window are not group rows. Example: sourceFrom.Y 0 with 3 visible groups
                // gives sourceTo.Y 2.
                var visibleSourceTo = new Coordinates(sourceTo.X, sourceFrom.Y + visibleDataSize.Y - 1);
                
                // The visible set is emptied before the group load, so ToggleGroupMode can expand
                // only groups recorded again after this point.
                _groupStateContainer.ClearVisibleGroups();
                _groupLoader.Load(GroupFragment(target, visibleMappings, dataCoordinates.Y), visibleDataCoordinates, visibleDataSize,
                    visibleSourceFrom, visibleSourceTo, targetOffset);
            }
            
            // Loading of expanded elements
            _expandedGroupLoader.LoadExpandedGroups(target, dataCoordinates, targetOffset, intialOffsetMapping, _expandedGroupLoaderStrategyFactory(dataSize));
        }
        
        private ILoadOnlyLockchartMatrixFragment<KeyGroupLockchartMatrixFragmentDto> GroupFragment(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, IReadOnlyList<GroupLockchartOffsetMapping> offsetMappings, int initialLockchartOffset)
        {
            return GroupingLockchartMatrixFragmentFactory.CreateForVerticalGroups<KeyGroupLockchartMatrixFragmentDto>(target, _groupStateContainer, offsetMappings,
                initialLockchartOffset);
        }

        public HeaderGroupMode GetGroupMode(LockchartHeaderItemDto dto)
        {
            return _groupModeHandlingComponent.GetGroupMode(dto);
        }

        public HeaderGroupMode ToggleGroupMode(LockchartHeaderItemDto dto)
        {
            return _groupModeHandlingComponent.ToggleGroupMode(dto);
        }

        public async Task<LockchartTotalItems> GetTotalItems()
        {
            // The provider is awaited only on the first call; later calls reuse the cached value,
            // which update events keep current.
            if (!_totalGroups.HasValue)
            {
                _totalGroups = Option.Some(await _groupTotalItemsProvider.GetTotalItems());
            }
            return ComputeTotalItems();
        }

        public event System.EventHandler<LockchartTotalItems> TotalItemsChanged;
        private void OnTotalGroupsChanged(object sender, ElementCountChangedEventArgs args)
        {
            // Cylinder changes adjust the horizontal total and key-group changes adjust the
            // vertical one. Example: 40 groups and KeyGroupCountChange -2 gives 38.
            _totalGroups.MatchSome(t =>
            {
                _totalGroups = Option.Some(new LockchartTotalItems(t.TotalHorizontalItems + args.CylinderCountChange, 
                    t.TotalVerticalItems + args.KeyGroupCountChange));
                TotalItemsChanged?.Invoke(this, ComputeTotalItems());
            });
        }

        private LockchartTotalItems ComputeTotalItems()
        {
            // ValueOrFailure throws if totals are None. Example: 40 groups plus expanded groups of
            // 3 and 5 elements gives 48 rows.
            var totalGroupsCount = _totalGroups.Map(t => t.TotalVerticalItems).ValueOrFailure();
            var expandedElementsCount = _groupStateContainer.GetTotalExpandedGroupsCount();
            return new LockchartTotalItems(_totalGroups.Map(t => t.TotalHorizontalItems).ValueOrFailure(), totalGroupsCount + expandedElementsCount);
        }
    }
}
