/*
 * Strategy for an expanded key group when cylinder groups are also shown. The group runs along Y,
 * and the X extent is one column per visible cylinder group mapping. Loaded fragments are wrapped
 * so that cylinder groups are applied horizontally, using the cylinder group state container and
 * the X data coordinate. It mirrors the cylinder group strategy with the axes swapped.
 */
using System.Collections.Generic;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    internal class ExpandedKeyGroupWithCylinderGroupSupportLoadingStrategy : IExpandedGroupLoadingStrategy<CylinderGroupLockchartMatrixFragmentDto>
    {
        private readonly IReadOnlyList<GroupLockchartOffsetMapping> _visibleCylinderGroupMappings;

        private readonly IGroupStateContainer _cylinderGroupStateContainer;

        public ExpandedKeyGroupWithCylinderGroupSupportLoadingStrategy(
            ILockchartDataLoader<GroupLockchartOffsets, CylinderGroupLockchartMatrixFragmentDto> groupLoader,
            IGroupStateContainer cylinderGroupStateContainer,
            IReadOnlyList<GroupLockchartOffsetMapping> visibleCylinderGroupMappings)
        {
            GroupLoader = groupLoader;
            _cylinderGroupStateContainer = cylinderGroupStateContainer;
            _visibleCylinderGroupMappings = visibleCylinderGroupMappings;
        }

        public ILockchartDataLoader<GroupLockchartOffsets, CylinderGroupLockchartMatrixFragmentDto> GroupLoader { get; }

        public int GetGroupDataCoordinate(Coordinates coordinates) => coordinates.Y;

        /// <summary>
        /// For example, 4 visible cylinder group mappings and 6 group elements give (4, 6).
        /// </summary>
        public Coordinates GetNewSize(int groupCount) => new Coordinates(_visibleCylinderGroupMappings.Count, groupCount);

        /// <summary>
        /// Indexes the first visible cylinder group mapping, so that list must hold at least one
        /// entry or this throws. Its GroupOffset fills the last position, where the plain key
        /// strategy passes the X data coordinate.
        /// </summary>
        public GroupLockchartOffsets CreateRequestOffsets(ElementSpecification elementSpecification, Coordinates dataCoordinates) =>
            new GroupLockchartOffsets(
                elementSpecification.GroupId,
                elementSpecification.FromElement,
                _visibleCylinderGroupMappings[0].GroupOffset);

        public ILoadOnlyLockchartMatrixFragment<CylinderGroupLockchartMatrixFragmentDto> CreateMatrixFragment(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            Coordinates dataCoordinates)
        {
            return GroupingLockchartMatrixFragmentFactory.CreateForHorizontalGroups<CylinderGroupLockchartMatrixFragmentDto>(
                target,
                _cylinderGroupStateContainer,
                _visibleCylinderGroupMappings,
                dataCoordinates.X);
        }

        public Coordinates ShiftGroupAxis(Coordinates coordinates, int shift) => new Coordinates(coordinates.X, coordinates.Y + shift);
    }
}
