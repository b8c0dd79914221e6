using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart
{
    public interface IGroupModeHandler
    {
        HeaderGroupMode GetGroupMode(LockchartHeaderItemDto dto);

        HeaderGroupMode ToggleGroupMode(LockchartHeaderItemDto dto);
    }
}
