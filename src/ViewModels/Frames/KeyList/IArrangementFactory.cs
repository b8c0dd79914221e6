using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using Optional;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyList
{
    /// <summary>
    /// Builds the element list's request from the group selection, filters and sortings.
    /// </summary>
    public interface IArrangementFactory<out T>
    {
        T Create(bool groupItems,
            IdsSelectionObserver idsSelectionObserver,
            ISelectableDataSource selectableDataSource,
            Option<string> groupsFilter,
            SortingMode? groupsSorting,
            Option<string> elementsFilter,
            Sorting<ElementSortingField>? elementsSorting);
    }
}
