/*
 * Group-mode handler for lockcharts without grouping: every header reports no grouping, and
 * toggling changes nothing.
 */
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart
{
    public class EmptyGroupModeHandler : IGroupModeHandler
    {
        public HeaderGroupMode GetGroupMode(LockchartHeaderItemDto dto) => HeaderGroupMode.None;
        public HeaderGroupMode ToggleGroupMode(LockchartHeaderItemDto dto) => HeaderGroupMode.None;
    }
}
