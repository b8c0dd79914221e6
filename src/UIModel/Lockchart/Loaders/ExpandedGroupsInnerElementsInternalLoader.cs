/*
 * Loads the cells where an expanded cylinder group crosses an expanded key group, with one request
 * for each pair of mappings that both carry an element specification. Cylinders run along X and
 * keys along Y. Each block is loaded in full straight into the target, without a grouping wrapper.
 */
using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Entities.Lockchart;
using Optional.Unsafe;

namespace UIModel.Lockchart.Loaders
{
    internal class ExpandedGroupsInnerElementsInternalLoader
    {
        private readonly ILockchartDataLoader<
            TwoDimensionalGroupLockchartOffsets,
            LockchartMatrixFragmentDto> _innerLoader;

        public ExpandedGroupsInnerElementsInternalLoader(
            ILockchartDataLoader<
                TwoDimensionalGroupLockchartOffsets,
                LockchartMatrixFragmentDto> innerLoader)
        {
            _innerLoader = innerLoader;
        }

        public void LoadExpandedInnerElements(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            Coordinates dataCoordinates,
            Coordinates targetOffset,
            IReadOnlyList<GroupLockchartOffsetMapping> cylinderGroupMappings,
            IReadOnlyList<GroupLockchartOffsetMapping> keyGroupMappings)
        {
            foreach (var cylinderGroupMapping in cylinderGroupMappings.Where(m => m.ElementSpecification.HasValue))
            {
                foreach (var keyGroupMapping in keyGroupMappings.Where(m => m.ElementSpecification.HasValue))
                {
                    // Both specifications exist because the Where filters keep only mappings that
                    // have one; the key group id is also unwrapped and throws if it is absent.
                    var cylinderGroupSpec = cylinderGroupMapping.ElementSpecification.ValueOrFailure();
                    var keyGroupSpec = keyGroupMapping.ElementSpecification.ValueOrFailure();

                    var groupOffsets = new TwoDimensionalGroupLockchartOffsets(
                        keyGroupSpec.GroupId.ValueOrFailure(),
                        cylinderGroupSpec.GroupId,
                        keyGroupSpec.FromElement,
                        cylinderGroupSpec.FromElement);

                    // Example: targetOffset (10, 20), a cylinder mapping at offset 2 with
                    // FromElement 0 and data X 1 give a shift of 2; a key mapping at offset 4 with
                    // FromElement 0 and data Y 4 give 1, so the block starts at (12, 21).
                    var keyGroupPostRangeOffset = keyGroupMapping.LockchartOffset
                        + keyGroupSpec.FromElement - dataCoordinates.Y + 1;

                    var cylinderGroupShift = cylinderGroupMapping.LockchartOffset
                        + cylinderGroupSpec.FromElement - dataCoordinates.X + 1;

                    var absGroupOffset = new Coordinates(
                        targetOffset.X + cylinderGroupShift,
                        targetOffset.Y + keyGroupPostRangeOffset);

                    // Size is cylinder count by key count, and the source range covers it from (0,
                    // 0) to the last cell.
                    _innerLoader.Load(
                        target,
                        groupOffsets,
                        new Coordinates(
                            cylinderGroupSpec.ElementCount,
                            keyGroupSpec.ElementCount),
                        new Coordinates(0, 0),
                        new Coordinates(
                            cylinderGroupSpec.ElementCount - 1,
                            keyGroupSpec.ElementCount - 1),
                        absGroupOffset);
                }
            }
        }
    }
}
