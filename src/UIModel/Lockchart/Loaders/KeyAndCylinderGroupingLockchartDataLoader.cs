/*
 * Loads a lockchart matrix in which cylinders run horizontally (X) and keys vertically (Y), and
 * either axis may be folded into groups. For a requested window, each axis's state container maps
 * lockchart positions to group mappings. Cells where a visible key group meets a visible cylinder
 * group come from a group loader through a fragment that spreads each cell to its mapped target
 * position. Expanded groups and their inner elements are then loaded by the helper loaders. The
 * class also reports total item counts: group totals fetched once and adjusted by element-count
 * events, plus the counts of expanded groups, raising TotalItemsChanged when either changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;
using Optional;
using Optional.Unsafe;

namespace UIModel.Lockchart.Loaders
{
    /// <summary>
    /// One instance serves as the matrix loader, the group mode handler and the total items
    /// provider, so mode toggles and count updates feed the same totals.
    /// </summary>
    public class KeyAndCylinderGroupingLockchartDataLoader : ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto>, IGroupModeHandler, ILockchartTotalItemsProviderWithUpdates, ILockchartTotalItemsUpdatesSource, ILockchartTotalItemsProvider
    {
        /// <summary>
        /// Loads only group-by-group cells, addressed in group coordinates rather than lockchart
        /// coordinates.
        /// </summary>
        private readonly ILockchartDataLoader<Coordinates, KeyAndCylinderGroupLockchartMatrixFragmentDto> _groupLoader;
        private readonly ExpandedGroupInternalLoader _expandedGroupLoader;
        /// <summary>
        /// Both strategy factories take the visible group mappings of the opposite axis, and a
        /// fresh strategy is built on every Load.
        /// </summary>
        private readonly Func<IReadOnlyList<GroupLockchartOffsetMapping>, IExpandedGroupLoadingStrategy<KeyGroupLockchartMatrixFragmentDto>> _cylinderLoaderStrategyFactory;
        private readonly Func<IReadOnlyList<GroupLockchartOffsetMapping>, IExpandedGroupLoadingStrategy<CylinderGroupLockchartMatrixFragmentDto>> _keyLoaderStrategyFactory;
        private readonly ExpandedGroupsInnerElementsInternalLoader _innerElementsLoader;
        private readonly ILockchartTotalItemsProvider _groupTotalItemsProvider;
        private readonly IGroupStateContainer _keyGroupStateContainer;
        private readonly IGroupStateContainer _cylinderGroupStateContainer;
        private readonly GroupModeHandlingComponent _keyGroupModeHandler;
        private readonly GroupModeHandlingComponent _cylinderGroupModeHandler;
        /// <summary>
        /// Holds only group-level counts and stays empty until GetTotalItems has fetched them;
        /// expanded-group counts are added when totals are computed.
        /// </summary>
        private Option<LockchartTotalItems> _totalGroups = Option.None<LockchartTotalItems>();

        public static KeyAndCylinderGroupingLockchartDataLoader Create(
            ILockchartDataLoader<Coordinates, KeyAndCylinderGroupLockchartMatrixFragmentDto> groupLoader,
            ILockchartDataLoader<GroupLockchartOffsets, KeyGroupLockchartMatrixFragmentDto> dataByCylinderGroupLoader,
            ILockchartDataLoader<GroupLockchartOffsets, CylinderGroupLockchartMatrixFragmentDto> dataByKeyGroupLoader,
            ILockchartDataLoader<TwoDimensionalGroupLockchartOffsets, LockchartMatrixFragmentDto> innerLoader,
            ILockchartTotalItemsProvider groupTotalItemsProvider,
            IGroupStateContainer keyGroupStateContainer,
            IGroupStateContainer cylinderGroupStateContainer)
        {
            // The strategy for expanded cylinder groups is paired with the key-group container,
            // and the one for expanded key groups with the cylinder-group container, because each
            // crosses the other axis.
            return new KeyAndCylinderGroupingLockchartDataLoader(
                groupLoader,
                new ExpandedGroupInternalLoader(),
                vg => new ExpandedCylinderGroupLoadingStrategy(dataByCylinderGroupLoader, keyGroupStateContainer, vg),
                vg => new ExpandedKeyGroupWithCylinderGroupSupportLoadingStrategy(dataByKeyGroupLoader, cylinderGroupStateContainer, vg),
                new ExpandedGroupsInnerElementsInternalLoader(innerLoader),
                groupTotalItemsProvider,
                keyGroupStateContainer,
                cylinderGroupStateContainer);
        }

        private KeyAndCylinderGroupingLockchartDataLoader(
            ILockchartDataLoader<Coordinates, KeyAndCylinderGroupLockchartMatrixFragmentDto> groupLoader,
            ExpandedGroupInternalLoader expandedGroupLoader,
            Func<IReadOnlyList<GroupLockchartOffsetMapping>, IExpandedGroupLoadingStrategy<KeyGroupLockchartMatrixFragmentDto>> cylinderLoaderStrategyFactory,
            Func<IReadOnlyList<GroupLockchartOffsetMapping>, IExpandedGroupLoadingStrategy<CylinderGroupLockchartMatrixFragmentDto>> keyLoaderStrategyFactory,
            ExpandedGroupsInnerElementsInternalLoader innerElementsLoader,
            ILockchartTotalItemsProvider groupTotalItemsProvider,
            IGroupStateContainer keyGroupStateContainer,
            IGroupStateContainer cylinderGroupStateContainer)
        {
            _groupLoader = groupLoader;
            _expandedGroupLoader = expandedGroupLoader;
            _cylinderLoaderStrategyFactory = cylinderLoaderStrategyFactory;
            _keyLoaderStrategyFactory = keyLoaderStrategyFactory;
            _innerElementsLoader = innerElementsLoader;
            _groupTotalItemsProvider = groupTotalItemsProvider;
            _keyGroupStateContainer = keyGroupStateContainer;
            _cylinderGroupStateContainer = cylinderGroupStateContainer;
            // Both handlers share one callback, so toggling a group on either axis raises
            // TotalItemsChanged with recomputed totals.
            _keyGroupModeHandler = new GroupModeHandlingComponent(_keyGroupStateContainer, TotalItemsCallback);
            _cylinderGroupModeHandler = new GroupModeHandlingComponent(_cylinderGroupStateContainer, TotalItemsCallback);

            // ComputeTotalItems needs the group totals to be loaded, so this callback relies on
            // GetTotalItems having completed before any mode toggle.
            void TotalItemsCallback() => TotalItemsChanged?.Invoke(this, ComputeTotalItems());
        }

        /// <summary>
        /// Element count events only adjust totals that have already been fetched (see
        /// OnTotalGroupsChanged).
        /// </summary>
        public void SubscribeToUpdates(ILockchartElementUpdatesSource updatesSource)
        {
            updatesSource.ElementCountChanged += OnTotalGroupsChanged;
        }

        /// <summary>
        /// Only a group header item whose IsKeyGroup is true goes to the key handler; every other
        /// item, including non-group headers and null, goes to the cylinder handler.
        /// </summary>
        public HeaderGroupMode GetGroupMode(LockchartHeaderItemDto dto) =>
            (dto as GroupLockchartHeaderItemDto)?.IsKeyGroup() == true
                ? _keyGroupModeHandler.GetGroupMode(dto)
                : _cylinderGroupModeHandler.GetGroupMode(dto);
        public HeaderGroupMode ToggleGroupMode(LockchartHeaderItemDto dto) =>
            (dto as GroupLockchartHeaderItemDto)?.IsKeyGroup() == true
                ? _keyGroupModeHandler.ToggleGroupMode(dto)
                : _cylinderGroupModeHandler.ToggleGroupMode(dto);

        public void Load(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            Coordinates dataCoordinates,
            Coordinates dataSize,
            Coordinates sourceFrom,
            Coordinates sourceTo,
            Coordinates targetOffset)
        {
            // Converts the window's inclusive end to lockchart coordinates; for example,
            // dataCoordinates.X 20 with sourceFrom.X 0 and sourceTo.X 9 gives 29, covering columns
            // 20 to 29.
            var horizontalSourceTo = dataCoordinates.X + sourceTo.X - sourceFrom.X;
            var verticalSourceTo = dataCoordinates.Y + sourceTo.Y - sourceFrom.Y;
            // The horizontal axis uses the cylinder-group container and the vertical axis the
            // key-group container.
            var horizontalMappings = _cylinderGroupStateContainer.GetGroupLockchartMappings(dataCoordinates.X, horizontalSourceTo);
            var verticalMappings = _keyGroupStateContainer.GetGroupLockchartMappings(dataCoordinates.Y, verticalSourceTo);
            var visibleCylinderGroupMappings = horizontalMappings.Where(m => m.GroupVisible).ToList();
            var visibleKeyGroupMappings = verticalMappings.Where(m => m.GroupVisible).ToList();
            // Group-by-group cells exist only where both axes show a visible group in the window.
            if (visibleKeyGroupMappings.Any() && visibleCylinderGroupMappings.Any())
            {
                LoadVisibleGroups(target, dataCoordinates, sourceFrom, targetOffset, visibleCylinderGroupMappings, visibleKeyGroupMappings);
            }

            // Each expanded-group load gets all mappings of its own axis and a strategy built over
            // the other axis's visible groups.
            if (visibleKeyGroupMappings.Any())
            {
                _expandedGroupLoader.LoadExpandedGroups(target, dataCoordinates, targetOffset, horizontalMappings, _cylinderLoaderStrategyFactory(visibleKeyGroupMappings));
            }
            if (visibleCylinderGroupMappings.Any())
            {
                _expandedGroupLoader.LoadExpandedGroups(target, dataCoordinates, targetOffset, verticalMappings, _keyLoaderStrategyFactory(visibleCylinderGroupMappings));
            }

            // Inner elements are loaded on every call, even when no group is visible on either
            // axis.
            _innerElementsLoader.LoadExpandedInnerElements(target, dataCoordinates, targetOffset, horizontalMappings, verticalMappings);
        }

        private void LoadVisibleGroups(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            Coordinates dataCoordinates,
            Coordinates sourceFrom,
            Coordinates targetOffset,
            IReadOnlyList<GroupLockchartOffsetMapping> visibleCylinderGroupMappings,
            IReadOnlyList<GroupLockchartOffsetMapping> visibleKeyGroupMappings)
        {
            // The group loader is addressed in group space: its data coordinates are the
            // GroupOffset of the first visible group on each axis. Both lists must be non-empty
            // for First, which the caller's check guarantees.
            var twodimensionalGroupDtoTargetOffset = new Coordinates(
                visibleCylinderGroupMappings.First().GroupOffset,
                visibleKeyGroupMappings.First().GroupOffset);
            // Size equals the visible group counts; with 3 cylinder groups, 2 key groups and
            // sourceFrom (0,0), the size is (3,2) and the inclusive sourceTo is (2,1).
            var visibleGroupSourceTo = new Coordinates(visibleCylinderGroupMappings.Count, visibleKeyGroupMappings.Count);
            var twodimensionalGroupDtoSourceTo = new Coordinates(
                sourceFrom.X + visibleGroupSourceTo.X - 1,
                sourceFrom.Y + visibleGroupSourceTo.Y - 1);

            // Visible groups are cleared before loading, and the shift strategies' Init appends
            // the groups for the delivered data back into the containers.
            _keyGroupStateContainer.ClearVisibleGroups();
            _cylinderGroupStateContainer.ClearVisibleGroups();

            _groupLoader.Load(
                TwoDimensionalGroupFragment(target, visibleCylinderGroupMappings, visibleKeyGroupMappings, dataCoordinates),
                twodimensionalGroupDtoTargetOffset,
                visibleGroupSourceTo,
                sourceFrom,
                twodimensionalGroupDtoSourceTo,
                targetOffset);
        }

        /// <summary>
        /// The window's lockchart coordinates act as initial offsets, so computed shifts are
        /// relative to the start of the window.
        /// </summary>
        private ILoadOnlyLockchartMatrixFragment<KeyAndCylinderGroupLockchartMatrixFragmentDto> TwoDimensionalGroupFragment(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            IReadOnlyList<GroupLockchartOffsetMapping> horizontalMappings,
            IReadOnlyList<GroupLockchartOffsetMapping> verticalMappings,
            Coordinates initialLockchartOffsets) =>
            GroupingLockchartMatrixFragmentFactory.CreateForTwoDimensionalGroups<KeyAndCylinderGroupLockchartMatrixFragmentDto>(
                target,
                _cylinderGroupStateContainer,
                horizontalMappings,
                _keyGroupStateContainer,
                verticalMappings,
                initialLockchartOffsets);

        public async Task<LockchartTotalItems> GetTotalItems()
        {
            // Group totals are fetched only on the first call; later calls reuse them and
            // recompute only the expanded-group part.
            if (!_totalGroups.HasValue)
            {
                _totalGroups = Option.Some(await _groupTotalItemsProvider.GetTotalItems());
            }

            return ComputeTotalItems();
        }

        public event EventHandler<LockchartTotalItems> TotalItemsChanged;

        private void OnTotalGroupsChanged(object sender, ElementCountChangedEventArgs args)
        {
            // When totals have not been fetched yet the event is ignored, since a later
            // GetTotalItems fetches current values. For example, totals (10,5) with a cylinder
            // change of +1 and a key change of -2 become (11,3).
            _totalGroups.MatchSome(t =>
            {
                _totalGroups = Option.Some(new LockchartTotalItems(t.TotalHorizontalItems + args.CylinderGroupCountChange, t.TotalVerticalItems + args.KeyGroupCountChange));
                TotalItemsChanged?.Invoke(this, ComputeTotalItems());
            });
        }

        private LockchartTotalItems ComputeTotalItems()
        {
            // ValueOrFailure throws when _totalGroups is empty, so this method needs GetTotalItems
            // to have run first.
            var groupVerticalCount = _totalGroups.Map(t => t.TotalVerticalItems).ValueOrFailure();
            var keysInExpandedGroupsCount = _keyGroupStateContainer.GetTotalExpandedGroupsCount();
            var groupHorizontalCount = _totalGroups.Map(t => t.TotalHorizontalItems).ValueOrFailure();
            var cylindersInExpandedGroupsCount = _cylinderGroupStateContainer.GetTotalExpandedGroupsCount();
            // For example, 4 cylinder groups plus 7 cylinders in expanded groups give a horizontal
            // total of 11.
            return new LockchartTotalItems(
                groupHorizontalCount + cylindersInExpandedGroupsCount,
                groupVerticalCount + keysInExpandedGroupsCount);
        }
    }

    /// <summary>
    /// Builds fragments that take group-shaped DTOs and write each cell into a lockchart target at
    /// positions remapped by group offset mappings on one or both axes.
    /// </summary>
    public static class GroupingLockchartMatrixFragmentFactory
    {
        /// <summary>
        /// Init must be called for each delivered source before GetShift, because GetShift uses
        /// state that Init sets.
        /// </summary>
        private interface IOffsetShiftStrategy<in T>
        {
            void Init(T source, Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset);
            int GetShift(int index);
        }

        /// <summary>
        /// Only X is remapped through the group mappings; Y keeps the identity shift, and the
        /// initial offset goes into X.
        /// </summary>
        public static ILoadOnlyLockchartMatrixFragment<T> CreateForHorizontalGroups<T>(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            IGroupStateContainer container,
            IReadOnlyList<GroupLockchartOffsetMapping> mappings,
            int initialOffset) where T : LockchartMatrixFragmentDto, ILockchartMatrixFragmentWithHorizontalGroups
        {
            return new TwoDimensionalGroupLockchartMatrixFragment<T>(target,
                GroupedOffsetShiftStrategy.CreateHorizontal<T>(container, mappings, new Coordinates(initialOffset, 0)),
                new NoGroupOffsetShiftStrategy<T>());
        }
        public static ILoadOnlyLockchartMatrixFragment<T> CreateForVerticalGroups<T>(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            IGroupStateContainer container,
            IReadOnlyList<GroupLockchartOffsetMapping> mappings,
            int initialOffset) where T : LockchartMatrixFragmentDto, ILockchartMatrixFragmentWithVerticalGroups
        {
            return new TwoDimensionalGroupLockchartMatrixFragment<T>(target,
                new NoGroupOffsetShiftStrategy<T>(),
                GroupedOffsetShiftStrategy.CreateVertical<T>(container, mappings, new Coordinates(0, initialOffset)));
        }

        /// <summary>
        /// Both axes are remapped, each from its own container and mappings, and the two share the
        /// same initial offsets.
        /// </summary>
        public static ILoadOnlyLockchartMatrixFragment<T> CreateForTwoDimensionalGroups<T>(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            IGroupStateContainer horizontalContainer,
            IReadOnlyList<GroupLockchartOffsetMapping> horizontalMappings,
            IGroupStateContainer verticalContainer,
            IReadOnlyList<GroupLockchartOffsetMapping> verticalMappings,
            Coordinates initialOffsets) where T : LockchartMatrixFragmentDto, ILockchartMatrixFragmentWithVerticalGroups, ILockchartMatrixFragmentWithHorizontalGroups
        {
            return new TwoDimensionalGroupLockchartMatrixFragment<T>(target,
                GroupedOffsetShiftStrategy.CreateHorizontal<T>(horizontalContainer, horizontalMappings, initialOffsets),
                GroupedOffsetShiftStrategy.CreateVertical<T>(verticalContainer, verticalMappings, initialOffsets));
        }

        /// <summary>
        /// Splits an incoming source block into single cells and routes each one to the target at a
        /// position computed per axis by a shift strategy.
        /// </summary>
        private class TwoDimensionalGroupLockchartMatrixFragment<TDto> : ILoadOnlyLockchartMatrixFragment<TDto>
            where TDto : LockchartMatrixFragmentDto
        {
            private readonly ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> _target;
            private readonly IOffsetShiftStrategy<TDto> _horizontalShiftStrategy;
            private readonly IOffsetShiftStrategy<TDto> _verticalShiftStrategy;

            public TwoDimensionalGroupLockchartMatrixFragment(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, IOffsetShiftStrategy<TDto> horizontalShiftStrategy, IOffsetShiftStrategy<TDto> verticalShiftStrategy)
            {
                _target = target;
                _horizontalShiftStrategy = horizontalShiftStrategy;
                _verticalShiftStrategy = verticalShiftStrategy;
            }

            public long Id => _target.Id;

            public void Load(
                TDto source,
                Coordinates sourceFrom,
                Coordinates sourceTo,
                Coordinates targetOffset,
                long id)
            {
                // Both strategies are re-initialised for every Load, so shifts always reflect the
                // current source and offset.
                _horizontalShiftStrategy.Init(source, sourceFrom, sourceTo, targetOffset);
                _verticalShiftStrategy.Init(source, sourceFrom, sourceTo, targetOffset);
                // sourceFrom and sourceTo are inclusive, hence the +1.
                var sourceWidth = sourceTo.X - sourceFrom.X + 1;
                var sourceHeight = sourceTo.Y - sourceFrom.Y + 1;
                for (var k = 0; k < sourceHeight; k++)
                {
                    for (var i = 0; i < sourceWidth; i++)
                    {
                        var sourceElementCoordinate = new Coordinates(
                            sourceFrom.X + i,
                            sourceFrom.Y + k);
                        var targetElementCoordinate = new Coordinates(
                            targetOffset.X + _horizontalShiftStrategy.GetShift(i),
                            targetOffset.Y + _verticalShiftStrategy.GetShift(k));

                        // Each cell is loaded as its own 1x1 range, so neighbouring source cells
                        // can land at non-adjacent target positions as dictated by the mappings.
                        _target.Load(
                            source,
                            sourceElementCoordinate,
                            sourceElementCoordinate,
                            targetElementCoordinate,
                            id);
                    }
                }
            }
        }

        private class NoGroupOffsetShiftStrategy<T> : IOffsetShiftStrategy<T>
            where T : LockchartMatrixFragmentDto
        {
            public void Init(T source, Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset)
            {
            }

            /// <summary>
            /// The identity shift maps cell i of the axis to targetOffset + i.
            /// </summary>
            public int GetShift(int index)
            {
                return index;
            }
        }

        private static class GroupedOffsetShiftStrategy
        {
            public static GroupedOffsetShiftStrategy<TDto> CreateHorizontal<TDto>(
                IGroupStateContainer container,
                IReadOnlyList<GroupLockchartOffsetMapping> mappings,
                Coordinates initialOffsets) where TDto : ILockchartMatrixFragmentWithHorizontalGroups
            {
                // Selects the horizontal header items of the DTO and the X component of
                // coordinates; CreateVertical does the same for vertical items and Y.
                return new GroupedOffsetShiftStrategy<TDto>(
                    dto => dto.HorizontalHeaderItems,
                    c => c.X,
                    container,
                    mappings,
                    initialOffsets
                );
            }

            public static GroupedOffsetShiftStrategy<TDto> CreateVertical<TDto>(
                IGroupStateContainer container,
                IReadOnlyList<GroupLockchartOffsetMapping> mappings,
                Coordinates initialOffsets) where TDto : ILockchartMatrixFragmentWithVerticalGroups
            {
                return new GroupedOffsetShiftStrategy<TDto>(
                    dto => dto.VerticalHeaderItems,
                    c => c.Y,
                    container,
                    mappings,
                    initialOffsets
                );
            }
        }

        /// <summary>
        /// Keeps per-Load state in _initialLockchartOffset and _targetOffset, which Init overwrites
        /// and GetShift reads.
        /// </summary>
        private class GroupedOffsetShiftStrategy<T> : IOffsetShiftStrategy<T>
        {
            private readonly Func<T, IReadOnlyList<GroupLockchartHeaderItemDto>> _groupsExtractor;
            private readonly Func<Coordinates, int> _coordinateExtractor;
            private readonly IGroupStateContainer _groupStateContainer;
            private readonly IReadOnlyList<GroupLockchartOffsetMapping> _mappings;
            private readonly Coordinates _initialOffsets;
            private int _initialLockchartOffset;
            private int _targetOffset;

            public GroupedOffsetShiftStrategy(Func<T, IReadOnlyList<GroupLockchartHeaderItemDto>> groupsExtractor, Func<Coordinates, int> coordinateExtractor, IGroupStateContainer groupStateContainer, IReadOnlyList<GroupLockchartOffsetMapping> mappings, Coordinates initialOffsets)
            {
                _groupsExtractor = groupsExtractor;
                _coordinateExtractor = coordinateExtractor;
                _groupStateContainer = groupStateContainer;
                _mappings = mappings;
                _initialOffsets = initialOffsets;
            }

            public void Init(T source, Coordinates sourceFrom, Coordinates sourceTo,
                             Coordinates targetOffset)
            {
                // The group-space position of the first visible group, moved by the target offset
                // on this axis, is where the appended groups start in the container.
                var initialGroupOffset = _mappings.First().GroupOffset + _coordinateExtractor(targetOffset);
                _initialLockchartOffset = _coordinateExtractor(_initialOffsets) + _coordinateExtractor(targetOffset);
                // Takes the header items in the inclusive source range on this axis, capped at the
                // number of mappings.
                var visibleGroups = _groupsExtractor(source)
                    .Skip(_coordinateExtractor(sourceFrom))
                    .Take(_coordinateExtractor(sourceTo) - _coordinateExtractor(sourceFrom) + 1)
                    .Take(_mappings.Count)
                    .ToList();

                _groupStateContainer.AppendVisibleGroups(initialGroupOffset, visibleGroups);

                _targetOffset = _coordinateExtractor(targetOffset);
            }

            public int GetShift(int index)
            {
                // Shift is the mapped lockchart offset relative to the window start. For example,
                // initial offset 20, target offset 0 and mapping LockchartOffsets [20, 21, 25]
                // give shifts 0, 1 and 5. index + _targetOffset must fall inside the mappings.
                return _mappings[index + _targetOffset].LockchartOffset - _initialLockchartOffset;
            }
        }
    }
}
