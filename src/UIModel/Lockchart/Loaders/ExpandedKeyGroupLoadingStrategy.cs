/*
 * Strategy for an expanded key group when no cylinder grouping is involved: the group runs along
 * Y, takes the full data width on X, and loads straight into the target.
 */
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    internal class ExpandedKeyGroupLoadingStrategy : IExpandedGroupLoadingStrategy<LockchartMatrixFragmentDto>
    {
        private readonly Coordinates _dataSize;

        public ExpandedKeyGroupLoadingStrategy(
            ILockchartDataLoader<GroupLockchartOffsets, LockchartMatrixFragmentDto> groupLoader,
            Coordinates dataSize)
        {
            _dataSize = dataSize;
            GroupLoader = groupLoader;
        }

        public ILockchartDataLoader<GroupLockchartOffsets, LockchartMatrixFragmentDto> GroupLoader { get; }

        public int GetGroupDataCoordinate(Coordinates coordinates) => coordinates.Y;

        /// <summary>
        /// For example, a data width of 40 and 7 group elements give (40, 7).
        /// </summary>
        public Coordinates GetNewSize(int groupCount) => new Coordinates(_dataSize.X, groupCount);

        /// <summary>
        /// The group id is unwrapped and throws if absent; the request starts at FromElement within
        /// the group and at the current X data coordinate across it.
        /// </summary>
        public GroupLockchartOffsets CreateRequestOffsets(ElementSpecification elementSpecification, Coordinates dataCoordinates) =>
            new GroupLockchartOffsets(
                elementSpecification.GroupId.ValueOrFailure(),
                elementSpecification.FromElement,
                dataCoordinates.X);

        public ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> CreateMatrixFragment(
            ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target,
            Coordinates dataCoordinates) => target;

        public Coordinates ShiftGroupAxis(Coordinates coordinates, int shift) => new Coordinates(coordinates.X, coordinates.Y + shift);
    }
}
