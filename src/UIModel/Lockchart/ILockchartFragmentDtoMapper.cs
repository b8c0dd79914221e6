using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart
{
    /// <summary>
    /// Turns the fragments the server sends into the fragments the lockchart shows.
    /// </summary>
    public interface ILockchartFragmentDtoMapper
    {
        LockchartMatrixFragmentDto Map(LockchartFragmentSo fragmentSo, int keyGroupParentId);

        KeyGroupLockchartMatrixFragmentDto Map(KeyGroupLockchartFragmentSo fragmentSo);

        CylinderGroupLockchartMatrixFragmentDto Map(CylinderGroupLockchartFragmentSo fragmentSo, int keyGroupParentId);

        KeyAndCylinderGroupLockchartMatrixFragmentDto Map(KeyAndCylinderGroupLockchartFragmentSo fragmentSo);
    }
}
