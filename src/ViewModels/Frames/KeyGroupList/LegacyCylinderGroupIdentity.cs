using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyGroupList
{
    /// <summary>
    /// Identity of the legacy electronic or the mechanical cylinder row; when selected, the list asks
    /// for those cylinders too. Keys have no such row, so the key request is left as it is.
    /// </summary>
    public class LegacyCylinderGroupIdentity : IListBoxItemId
    {
        public LegacyCylinderGroupIdentity(LegacyCylinderGroupType groupType)
        {
            GroupType = groupType;
        }

        public LegacyCylinderGroupType GroupType { get; }

        public int? GetId() => null;

        public void AddTo(KeysArrangement arrangement, Inclusion selectionMode)
        {
        }

        public void AddTo(CylinderArrangement arrangement, IdsSelectionObserver idsSelectionObserver)
        {
            if (GroupType == LegacyCylinderGroupType.Electronical)
                arrangement.SelectElectronicOutsideGroup = true;
            else
                arrangement.SelectMechanical = true;
        }

        public override bool Equals(object obj) => obj is LegacyCylinderGroupIdentity other && other.GroupType == GroupType;

        public override int GetHashCode() => (int)GroupType;
    }
}
