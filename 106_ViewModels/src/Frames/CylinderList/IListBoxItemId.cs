using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using ViewModels.Frames.KeyGroupList;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// Identity of a list row; the selected group row adds itself to the list's request.
    /// </summary>
    public interface IListBoxItemId
    {
        void AddTo(KeysArrangement arrangement, Inclusion selectionMode);

        void AddTo(CylinderArrangement arrangement, IdsSelectionObserver idsSelectionObserver);
    }
}
