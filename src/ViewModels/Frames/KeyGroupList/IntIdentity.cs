using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyGroupList
{
    /// <summary>
    /// Identity of a group row by its id; when selected, the group is taken into the list's request
    /// whatever the selection mode.
    /// </summary>
    public class IntIdentity : IListBoxItemId
    {
        public IntIdentity(int id)
        {
            Id = id;
        }

        public int Id { get; }

        public int? GetId() => Id;

        public void AddTo(KeysArrangement arrangement, Inclusion selectionMode)
        {
            if (selectionMode == Inclusion.Include)
            {
                if (!arrangement.GroupsIds.Contains(Id))
                    arrangement.GroupsIds.Add(Id);
            }
            else
                arrangement.GroupsIds.Remove(Id);
        }

        public void AddTo(CylinderArrangement arrangement, IdsSelectionObserver idsSelectionObserver)
        {
            AddTo(arrangement, idsSelectionObserver.SelectionMode);
        }

        public override bool Equals(object obj) => obj is IntIdentity other && other.Id == Id;

        public override int GetHashCode() => Id;
    }
}
