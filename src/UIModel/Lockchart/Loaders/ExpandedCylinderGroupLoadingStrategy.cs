/*
 * Describes how the shared expanded-group loader handles an expanded cylinder group. The group
 * runs along the X axis, so coordinates are read and shifted on X. The Y extent comes from the
 * visible key group mappings. Each request fragment is wrapped so that key groups are applied
 * vertically, using the key group state container and the Y data coordinate.
 */
using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    internal class ExpandedCylinderGroupLoadingStrategy : IExpandedGroupLoadingStrategy<KeyGroupLockchartMatrixFragmentDto>
    {
        private readonly IReadOnlyList<GroupLockchartOffsetMapping> _visibleKeyGroupMappings;

        private readonly IGroupStateContainer _keyGroupStateContainer;

        public ExpandedCylinderGroupLoadingStrategy(
            ILockchartDataLoader<GroupLockchartOffsets, KeyGroupLockchartMatrixFragmentDto> groupLoader,
            IGroupStateContainer keyGroupStateContainer,
            IReadOnlyList<GroupLockchartOffsetMapping> visibleKeyGroupMappings)
        {
            GroupLoader = groupLoader;
            _keyGroupStateContainer = keyGroupStateContainer;
            _visibleKeyGroupMappings = visibleKeyGroupMappings;
        }

        public ILockchartDataLoader<GroupLockchartOffsets, KeyGroupLockchartMatrixFragmentDto> GroupLoader { get; }

        public int GetGroupDataCoordinate(Coordinates coordinates) => coordinates.X;

        /// <summary>
        /// Columns are the group's element count and there is one row per visible key group
        /// mapping; for example, 5 cylinders and 3 visible key groups give (5, 3).
        /// </summary>
        public Coordinates GetNewSize(int groupCount) => new Coordinates(groupCount, _visibleKeyGroupMappings.Count);

        /// <summary>
        /// The list is indexed at 0, so at least one visible key group mapping must exist or this
        /// throws. Its GroupOffset fills the middle position, and FromElement fills the last.
        /// </summary>
        public GroupLockchartOffsets CreateRequestOffsets(ElementSpecification elementSpecification, Coordinates dataCoordinates) =>
            new GroupLockchartOffsets(
                elementSpecification.GroupId,
                _visibleKeyGroupMappings[0].GroupOffset,
                elementSpecification.FromElement);

        public ILoadOnlyLockchartMatrixFragment<KeyGroupLockchartMatrixFragmentDto> CreateMatrixFragment(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            Coordinates dataCoordinates)
        {
            return GroupingLockchartMatrixFragmentFactory.CreateForVerticalGroups<KeyGroupLockchartMatrixFragmentDto>(
                target,
                _keyGroupStateContainer,
                _visibleKeyGroupMappings,
                dataCoordinates.Y);
        }

        public Coordinates ShiftGroupAxis(Coordinates coordinates, int shift) => new Coordinates(coordinates.X + shift, coordinates.Y);
    }
}
