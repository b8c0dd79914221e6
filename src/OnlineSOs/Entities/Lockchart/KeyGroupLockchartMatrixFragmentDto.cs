/*
 * Matrix fragment whose vertical header items are groups and whose horizontal ones are plain
 * headers; the vertical list is exposed again with its group type, which the constructor
 * guarantees by accepting only group items for that side.
 */
using System.Collections.Generic;

namespace OnlineSOs.Entities.Lockchart
{
    public class KeyGroupLockchartMatrixFragmentDto
        : LockchartMatrixFragmentDto, ILockchartMatrixFragmentWithVerticalGroups
    {
        public new IReadOnlyList<GroupLockchartHeaderItemDto> VerticalHeaderItems => (IReadOnlyList<GroupLockchartHeaderItemDto>) base.VerticalHeaderItems;

        public KeyGroupLockchartMatrixFragmentDto(IReadOnlyList<LockchartHeaderItemDto> horizontalHeaderItems,
            IReadOnlyList<GroupLockchartHeaderItemDto> verticalHeaderItems,
            ILockchartAuthorizationItemDtoCollection authorizations)
            : base(horizontalHeaderItems, verticalHeaderItems, authorizations)
        {
        }
    }
}
