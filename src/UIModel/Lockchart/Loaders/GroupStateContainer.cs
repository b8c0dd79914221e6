/*
 * Tracks expanded key groups and maps lockchart rows back to groups. In that layout an expanded
 * group's header row is followed by one row per element. AppendVisibleGroups records groups with
 * their group index; ToggleGroupMode copies a recorded group into the expanded set or removes it.
 * GetGroupLockchartMappings walks groups from index 0, advancing one row plus that group's
 * expanded element count. Both dictionaries are emptied whenever a subscribed source reports an
 * element-count change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Optional;
using Optional.Collections;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public class GroupStateContainer : IGroupStateContainer
    {
        /// <summary>
        /// Keys are Option&lt;int&gt;, so a group with a null id is stored under None.
        /// </summary>
        private readonly IDictionary<Option<int>, GroupData> _expandedGroups = new Dictionary<Option<int>, GroupData>();
        private readonly IDictionary<Option<int>, GroupData> _visibleGroups = new Dictionary<Option<int>, GroupData>();

        public void SubscribeToUpdates(ILockchartElementUpdatesSource updatesSource)
        {
            updatesSource.ElementCountChanged += OnElementCountChanged;
        }

        private void OnElementCountChanged(object sender, ElementCountChangedEventArgs e)
        {
            _expandedGroups.Clear();
            _visibleGroups.Clear();
        }

        public void AppendVisibleGroups(int initialOffset, IReadOnlyList<GroupLockchartHeaderItemDto> groups)
        {
            var currentOffset = 0;
            foreach (var group in groups)
            {
                // Indices run in list order from initialOffset; for example, initialOffset 4 with
                // three groups gives 4, 5 and 6. A repeated id overwrites its earlier entry.
                _visibleGroups[group.Id.ToOption()] = new GroupData(group.Id, group.ItemCount, initialOffset + currentOffset++);
            }
        }

        public void ClearVisibleGroups()
        {
            _visibleGroups.Clear();
        }

        public HeaderGroupMode ToggleGroupMode(GroupLockchartHeaderItemDto dto)
        {
            var groupId = dto.Id.ToOption();
            if (_expandedGroups.Remove(groupId))
            {
                return HeaderGroupMode.Collapsed;
            }
            // The group must have been appended since the last clear; otherwise the indexer throws
            // KeyNotFoundException.
            _expandedGroups[groupId] = _visibleGroups[groupId];
            return HeaderGroupMode.Expanded;
        }

        public HeaderGroupMode GetMode(GroupLockchartHeaderItemDto dto)
        {
            return _expandedGroups.ContainsKey(dto.Id.ToOption())
                ? HeaderGroupMode.Expanded
                : HeaderGroupMode.Collapsed;
        }

        public int GetTotalExpandedGroupsCount()
        {
            // The result is the number of extra element rows that expanded groups add below their
            // headers.
            return _expandedGroups.Values.Sum(d => d.Count);
        }

        public IReadOnlyList<GroupLockchartOffsetMapping> GetGroupLockchartMappings(int fromLockchartOffset,
            int toLockchartOffset)
        {
            var result = new List<GroupLockchartOffsetMapping>();
            int lockchartOffset = 0;
            int keyGroupOffset = 0;
            // Expanded groups are looked up by group index during the walk; ToDictionary throws if
            // two of them share an index.
            var expandedGroupsByOffset = _expandedGroups.Values.ToDictionary(d => d.Offset);
            // The walk is bounded only by the row range; any index not found among expanded groups
            // counts as a collapsed single row.
            while (lockchartOffset <= toLockchartOffset)
            {
                // This is the group's header row; once the walk reaches fromLockchartOffset, every
                // later header is in range too.
                var groupVisible = lockchartOffset >= fromLockchartOffset;
                var group = expandedGroupsByOffset.GetValueOrNone(keyGroupOffset);
                var groupElementsCount = group.Map(g => g.Count).ValueOr(0);
                
                // Example: one expanded group of 5 at index 0 and the range 2..4. visibleOffset =
                // max(0, 2-0-1) = 1, remaining = 3, visibleElements = min(4, 3) = 3, which is
                // elements 1..3 on rows 2..4.
                var visibleOffset = Math.Max(0, fromLockchartOffset - lockchartOffset - 1);
                var remainingGroupSize = toLockchartOffset - lockchartOffset - 1;
                //minimum value either max visible elements or remaining elements
                var visibleElements = Math.Min(groupElementsCount - visibleOffset, remainingGroupSize - visibleOffset + 1);
                
                //if group is visible OR there are some expanded elements visible from this group
                if (groupVisible || visibleElements > 0)
                {
                    // A collapsed group has zero elements, which makes visibleElements zero or
                    // less, so it is added only when its header row is in range.
                    result.Add(new GroupLockchartOffsetMapping(keyGroupOffset, lockchartOffset, groupVisible, group.Map(g => new ElementSpecification(g.Id, visibleOffset, visibleElements))));
                }
                // The walk skips the header row plus all expanded element rows; in the example the
                // next header is row 6, which ends the loop.
                lockchartOffset += groupElementsCount + 1;
                keyGroupOffset++;
            }
            return result;
        }

        private class GroupData
        {
            public int? Id { get; }
            public int Count { get; }
            public int Offset { get; }

            public GroupData(int? id, int count, int offset)
            {
                Id = id;
                Count = count;
                Offset = offset;
            }
        }
    }
}
