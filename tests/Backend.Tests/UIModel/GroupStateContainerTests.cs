using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Entities.Lockchart;
using Optional.Unsafe;
using UIModel.Lockchart;
using UIModel.Lockchart.Loaders;
using Xunit;

namespace Backend.Tests.UIModel
{
    public class GroupStateContainerTests
    {
        [Fact]
        public void AnExpandedGroupPushesTheNextGroupsDownByItsMembers()
        {
            var container = new GroupStateContainer();
            var groups = new[]
            {
                GroupLockchartHeaderItemDto.ForKeyGroup(10, "a", 3),
                GroupLockchartHeaderItemDto.ForKeyGroup(11, "b", 2),
                GroupLockchartHeaderItemDto.ForKeyGroup(12, "c", 4),
            };
            container.AppendVisibleGroups(0, groups);

            Assert.Equal(HeaderGroupMode.Expanded, container.ToggleGroupMode(groups[0]));
            Assert.Equal(3, container.GetTotalExpandedGroupsCount());

            // Rows: group a, its three keys, group b, group c.
            var all = container.GetGroupLockchartMappings(0, 5);
            Assert.Equal(new[] { 0, 4, 5 }, all.Select(m => m.LockchartOffset));
            Assert.Equal(3, all[0].ElementSpecification.ValueOrFailure().ElementCount);
            Assert.False(all[1].ElementSpecification.HasValue);

            // A window that starts among a's keys still loads the last two of them.
            var inner = container.GetGroupLockchartMappings(2, 4);
            Assert.False(inner[0].GroupVisible);
            Assert.Equal(1, inner[0].ElementSpecification.ValueOrFailure().FromElement);
            Assert.Equal(2, inner[0].ElementSpecification.ValueOrFailure().ElementCount);

            Assert.Equal(HeaderGroupMode.Collapsed, container.ToggleGroupMode(groups[0]));
            Assert.Equal(0, container.GetTotalExpandedGroupsCount());

            // Only a group the last load showed can be expanded.
            container.ClearVisibleGroups();
            Assert.Throws<KeyNotFoundException>(() => container.ToggleGroupMode(groups[1]));
        }
    }
}
