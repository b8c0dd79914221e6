/*
 * A key-group list item that also carries a fixed cylinder count; its selection state and identity
 * come from the base class, keyed by the group id.
 */
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyGroupList
{
    public class CylinderGroupListItemViewModel : KeyGroupListItemViewModel, ICylinderGroupListItemViewModel
    {
        public CylinderGroupListItemViewModel(int groupId, IdsSelectionObserver idsSelectionObserver, string name,
            int cylindersCount)
            : base(groupId, idsSelectionObserver)
        {
            Name = name;
            CylinderCount = cylindersCount;
        }

        public int CylinderCount { get; }
    }
}
