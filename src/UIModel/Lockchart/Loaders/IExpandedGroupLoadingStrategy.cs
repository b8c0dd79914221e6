using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    /// <summary>
    /// How the members of an expanded group are loaded: along which axis and through which loader.
    /// </summary>
    internal interface IExpandedGroupLoadingStrategy<T> where T : LockchartMatrixFragmentDto
    {
        ILockchartDataLoader<GroupLockchartOffsets, T> GroupLoader { get; }

        int GetGroupDataCoordinate(Coordinates coordinates);

        Coordinates GetNewSize(int groupCount);

        GroupLockchartOffsets CreateRequestOffsets(ElementSpecification elementSpecification, Coordinates dataCoordinates);

        ILoadOnlyLockchartMatrixFragment<T> CreateMatrixFragment(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, Coordinates dataCoordinates);

        Coordinates ShiftGroupAxis(Coordinates coordinates, int shift);
    }
}
