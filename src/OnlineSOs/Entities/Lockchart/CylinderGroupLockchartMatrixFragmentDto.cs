/*
 * Matrix fragment whose horizontal header items are groups and whose vertical ones are plain
 * headers; the horizontal list is exposed again with its group type.
 */
using System.Collections.Generic;

namespace OnlineSOs.Entities.Lockchart
{
    public class CylinderGroupLockchartMatrixFragmentDto
        : LockchartMatrixFragmentDto, ILockchartMatrixFragmentWithHorizontalGroups
    {
        /// <summary>
        /// The cast succeeds because the base keeps the same list object the constructor accepted,
        /// passed up through IReadOnlyList covariance.
        /// </summary>
        public new IReadOnlyList<GroupLockchartHeaderItemDto> HorizontalHeaderItems => (IReadOnlyList<GroupLockchartHeaderItemDto>) base.HorizontalHeaderItems;

        public CylinderGroupLockchartMatrixFragmentDto(
            IReadOnlyList<GroupLockchartHeaderItemDto> horizontalHeaderItems,
            IReadOnlyList<LockchartHeaderItemDto> verticalHeaderItems,
            ILockchartAuthorizationItemDtoCollection authorizations)
            : base(horizontalHeaderItems, verticalHeaderItems, authorizations)
        {
        }
    }
}
