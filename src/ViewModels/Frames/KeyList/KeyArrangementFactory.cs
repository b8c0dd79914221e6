/*
 * Turns the current list state into arrangement requests for the data source: one factory for keys
 * and a nested one for cylinders. Each one copies the selected group ids, the include-or-exclude
 * selection mode, the group and element filters and the sorting into a new arrangement. It then
 * lets the selected group item's identity add itself, and wraps the result with the grouping flag.
 * The cylinder version also carries the mechanical and electronic legacy flags.
 */
using System.Linq;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using Optional;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyList
{
    public class KeyArrangementFactory : IArrangementFactory<KeyArrangementWithGrouping>
    {
        public KeyArrangementWithGrouping Create(bool groupItems,
            IdsSelectionObserver idsSelectionObserver,
            ISelectableDataSource selectableDataSource,
            Option<string> groupsFilter,
            SortingMode? groupsSorting,
            Option<string> elementsFilter,
            Sorting<ElementSortingField>? elementsSorting)
        {
            // ToList copies the observer's ids, so later selection changes do not alter an
            // arrangement that has already been built.
            var arrangement = new KeysArrangement
            {
                GroupsIds = idsSelectionObserver.Items.ToList(),
                IncludeOrExcludeGroups = idsSelectionObserver.SelectionMode,
                GroupsFilter = groupsFilter,
                ElementsSorting = elementsSorting,
                ElementsFilter = elementsFilter,
                GroupsSorting = groupsSorting,
            };

            // With no selected item, nothing is added. The key path passes only the selection mode
            // to AddTo, while the cylinder path passes the whole observer.
            selectableDataSource.SelectedItem?.Identity.AddTo(arrangement, idsSelectionObserver.SelectionMode);

            // groupItems is not part of the arrangement itself; it only sets IsGrouping on the
            // wrapper.
            return new KeyArrangementWithGrouping
            {
                IsGrouping = groupItems,
                Arrangement = arrangement,
            };
        }

        public class CylinderArrangementFactory : IArrangementFactory<CylinderArrangementWithGrouping>
        {
            public CylinderArrangementWithGrouping Create(bool groupItems,
                IdsSelectionObserver idsSelectionObserver,
                ISelectableDataSource selectableDataSource,
                Option<string> groupsFilter,
                SortingMode? groupsSorting,
                Option<string> elementsFilter,
                Sorting<ElementSortingField>? elementsSorting)
            {
                // Null legacy flags become false, so an unset mechanical or electronic choice is
                // sent as not selected.
                var arrangement = new CylinderArrangement
                {
                    ElementsFilter = elementsFilter,
                    ElementsSorting = elementsSorting,
                    GroupsFilter = groupsFilter,
                    GroupsSorting = groupsSorting,
                    GroupsIds = idsSelectionObserver.Items.ToList(),
                    IncludeOrExcludeGroups = idsSelectionObserver.SelectionMode,
                    SelectMechanical = idsSelectionObserver.SelectMechanical.GetValueOrDefault(),
                    SelectElectronicOutsideGroup = idsSelectionObserver.SelectLegacyElectronic.GetValueOrDefault(),
                };

                selectableDataSource.SelectedItem?.Identity.AddTo(arrangement, idsSelectionObserver);

                return new CylinderArrangementWithGrouping
                {
                    Arrangement = arrangement,
                    IsGrouping = groupItems,
                };
            }
        }
    }
}
