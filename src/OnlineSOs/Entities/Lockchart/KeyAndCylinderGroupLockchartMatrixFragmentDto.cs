/*
 * Matrix fragment whose horizontal and vertical header items are both groups, exposed as
 * GroupLockchartHeaderItemDto lists by hiding the base properties with new.
 */
using System.Collections.Generic;

namespace OnlineSOs.Entities.Lockchart
{
    public class KeyAndCylinderGroupLockchartMatrixFragmentDto
        : LockchartMatrixFragmentDto, ILockchartMatrixFragmentWithVerticalGroups, ILockchartMatrixFragmentWithHorizontalGroups
    {
        /// <summary>
        /// The cast holds because the constructor accepts only group lists and the base keeps those
        /// same list objects; code holding a base-typed reference still reads the base property.
        /// </summary>
        public new IReadOnlyList<GroupLockchartHeaderItemDto> HorizontalHeaderItems => (IReadOnlyList<GroupLockchartHeaderItemDto>) base.HorizontalHeaderItems;

        public new IReadOnlyList<GroupLockchartHeaderItemDto> VerticalHeaderItems => (IReadOnlyList<GroupLockchartHeaderItemDto>) base.VerticalHeaderItems;

        public KeyAndCylinderGroupLockchartMatrixFragmentDto(
            IReadOnlyList<GroupLockchartHeaderItemDto> horizontalHeaderItems,
            IReadOnlyList<GroupLockchartHeaderItemDto> verticalHeaderItems,
            ILockchartAuthorizationItemDtoCollection authorizations)
            : base(horizontalHeaderItems, verticalHeaderItems, authorizations)
        {
        }
    }
}
