/*
 * Builds the two fixed "legacy" entries of the cylinder group list, one for mechanical cylinders
 * and one for electronic cylinders outside any group, in two forms. The count overloads return
 * selectable LegacyCylinderGroupViewModel items bound to the shared selection observer. The
 * BaseGrouping overloads return plain FilterableListBoxGroup headers that show filtered and total
 * counts. Both forms carry a LegacyCylinderGroupIdentity of the matching type.
 */
using Interfaces.Entities.Systems.Cylinders;
using OnlineSOs.Entities;
using Strings;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyList;

namespace ViewModels.Frames.KeyGroupList
{
    public class LegacyCylinderGroupFactory : ILegacyCylinderGroupFactory
    {
        private readonly IdsSelectionObserver _selected;

        public LegacyCylinderGroupFactory(IdsSelectionObserver selected)
        {
            _selected = selected;
        }

        public IFilterableListBoxItem CreateMechanical(int count) => LegacyCylinderGroupViewModel.CreateMechanical(_selected, count);

        /// <summary>
        /// "Legacy" here means the Electronical group type, so it uses CreateElectronic.
        /// </summary>
        public IFilterableListBoxItem CreateLegacy(int count) =>
            LegacyCylinderGroupViewModel.CreateElectronic(_selected, count);

        /// <summary>
        /// The header takes TotalFilteredCount as its current count and TotalCount as its total. It
        /// carries no selection state.
        /// </summary>
        public IFilterableListBoxItem CreateLegacy(BaseGrouping<ICylinder> baseGrouping) => new FilterableListBoxGroup(
            StringHelper.StringGroups.StringGroup_CylinderList.LegacyCylinderGroup,
            baseGrouping.TotalFilteredCount,
            baseGrouping.TotalCount,
            new LegacyCylinderGroupIdentity(LegacyCylinderGroupType.Electronical));

        public IFilterableListBoxItem CreateMechanical(BaseGrouping<ICylinder> baseGrouping) =>
            new FilterableListBoxGroup(
                StringHelper.StringGroups.StringGroup_CylinderList.MechanicalCylinders,
                baseGrouping.TotalFilteredCount,
                baseGrouping.TotalCount,
                new LegacyCylinderGroupIdentity(LegacyCylinderGroupType.Mechanical));
    }
}
