/*
 * Walks the group mappings that have an element specification. For each one it asks the strategy
 * for request offsets, fragment size, group axis and fragment wrapper, then loads the whole group
 * range into the target at a position shifted along the group axis.
 */
using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Entities.Lockchart;
using Optional.Unsafe;

namespace UIModel.Lockchart.Loaders
{
    internal class ExpandedGroupInternalLoader
    {
        public void LoadExpandedGroups<T>(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            Coordinates dataCoordinates,
            Coordinates targetOffset,
            IReadOnlyList<GroupLockchartOffsetMapping> groupMappings,
            IExpandedGroupLoadingStrategy<T> strategy) where T : LockchartMatrixFragmentDto
        {
            foreach (var groupMapping in groupMappings.Where(m => m.ElementSpecification.HasValue))
            {
                var spec = groupMapping.ElementSpecification.ValueOrFailure();

                var groupOffsets = strategy.CreateRequestOffsets(spec, dataCoordinates);

                var newSize = strategy.GetNewSize(spec.ElementCount);

                var groupDataCoordinate = strategy.GetGroupDataCoordinate(dataCoordinates);

                // Example: LockchartOffset 5, FromElement 0 and group data coordinate 3 give 5 + 0
                // - 3 + 1 = 3, so the group lands three cells past targetOffset on the group axis.
                var groupPostRangeOffset = groupMapping.LockchartOffset + spec.FromElement - groupDataCoordinate + 1;

                var absGroupOffset = strategy.ShiftGroupAxis(targetOffset, groupPostRangeOffset);

                strategy.GroupLoader.Load(
                    strategy.CreateMatrixFragment(target, dataCoordinates),
                    groupOffsets,
                    newSize,
                    new Coordinates(0, 0),
                    new Coordinates(newSize.X - 1, newSize.Y - 1),
                    absGroupOffset);
            }
        }
    }
}
