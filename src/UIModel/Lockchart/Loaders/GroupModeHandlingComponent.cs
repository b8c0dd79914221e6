/*
 * Reads and toggles group modes for header items through a shared state container. Any header that
 * is not a group header, including null, reports None.
 */
using System;
using OnlineSOs.Entities.Lockchart;
using Optional;

namespace UIModel.Lockchart.Loaders
{
    internal class GroupModeHandlingComponent : IGroupModeHandler
    {
        private readonly IGroupStateContainer _container;

        private readonly Action _totalItemsChanged;

        public GroupModeHandlingComponent(IGroupStateContainer container, Action totalItemsChanged)
        {
            _container = container;
            _totalItemsChanged = totalItemsChanged;
        }

        public HeaderGroupMode GetGroupMode(LockchartHeaderItemDto dto)
        {
            return (dto as GroupLockchartHeaderItemDto).SomeNotNull()
                .Map(g => _container.GetMode(g))
                .ValueOr(HeaderGroupMode.None);
        }

        /// <summary>
        /// The callback runs only after an actual toggle, so listeners see the new state; a
        /// non-group header neither toggles nor fires it.
        /// </summary>
        public HeaderGroupMode ToggleGroupMode(LockchartHeaderItemDto dto)
        {
            return (dto as GroupLockchartHeaderItemDto).SomeNotNull()
                .Map(g =>
                {
                    var result = _container.ToggleGroupMode(g);
                    _totalItemsChanged();
                    return result;
                })
                .ValueOr(HeaderGroupMode.None);
        }
    }
}
