using Interfaces.Entities.Systems.Cylinders;
using OnlineSOs.Entities;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyGroupList
{
    /// <summary>
    /// Builds the rows of the legacy electronic and mechanical cylinders.
    /// </summary>
    public interface ILegacyCylinderGroupFactory
    {
        IFilterableListBoxItem CreateMechanical(int count);

        IFilterableListBoxItem CreateLegacy(int count);

        IFilterableListBoxItem CreateLegacy(BaseGrouping<ICylinder> baseGrouping);

        IFilterableListBoxItem CreateMechanical(BaseGrouping<ICylinder> baseGrouping);
    }
}
