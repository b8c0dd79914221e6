using System.Collections.Generic;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    /// <summary>
    /// Which groups of one axis are expanded, and where the groups in view lie.
    /// </summary>
    public interface IGroupStateContainer
    {
        void AppendVisibleGroups(int initialOffset, IReadOnlyList<GroupLockchartHeaderItemDto> groups);

        void ClearVisibleGroups();

        HeaderGroupMode ToggleGroupMode(GroupLockchartHeaderItemDto dto);

        HeaderGroupMode GetMode(GroupLockchartHeaderItemDto dto);

        int GetTotalExpandedGroupsCount();

        IReadOnlyList<GroupLockchartOffsetMapping> GetGroupLockchartMappings(int fromLockchartOffset, int toLockchartOffset);
    }
}
