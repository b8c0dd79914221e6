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
        /// <summary>The group id, or null for a row that stands for no group.</summary>
        int? GetId();

        void AddTo(KeysArrangement arrangement, Inclusion selectionMode);

        void AddTo(CylinderArrangement arrangement, IdsSelectionObserver idsSelectionObserver);
    }
}
