/*
 * Declares a dispatcher that returns one page of a system's groups for a page index and size, with
 * optional sorting by group field and an optional filter string.
 */
namespace Transceivers.Online.Dispatchers
{
    using Interfaces.Entities.Systems;

    using Optional;

    using OnlineSOs.Entities;
    using OnlineSOs.Enumerations;
    using OnlineSOs.Messages.Cylinders;

    public interface ICylinderGroupsDispatcher
    {
        SystemCylinderGroupsSO GetGroupsRangeBySystem(
            ISystem system,
            PageIndex pageIndex,
            int pageSize,
            Sorting<GroupSortingField>? sorting,
            Option<string> filter);
    }
}
