using System;
using System.Collections.Generic;
using OnlineSOs.Messages.Cylinders;
using ViewModels.Frames.KeyGroupList;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// The groups checked in a group list, shared by its rows and the element list that filters by
    /// them. In Exclude mode the ids are the unchecked groups (none at start: all checked); in
    /// Include mode they are the checked ones. The legacy and mechanical rows follow the mode until
    /// they are checked or unchecked themselves.
    /// </summary>
    public class IdsSelectionObserver
    {
        private readonly HashSet<int> _items = new HashSet<int>();
        private bool? _selectLegacyElectronic;
        private bool? _selectMechanical;

        public event EventHandler SelectionChanged;

        public Inclusion SelectionMode { get; private set; } = Inclusion.Exclude;

        public IEnumerable<int> Items => _items;

        public bool? SelectLegacyElectronic => _selectLegacyElectronic ?? SelectionMode == Inclusion.Exclude;

        public bool? SelectMechanical => _selectMechanical ?? SelectionMode == Inclusion.Exclude;

        public bool IsSelected(int id) => _items.Contains(id) == (SelectionMode == Inclusion.Include);

        public void Select(int id) => Change(id, true);

        public void Deselect(int id) => Change(id, false);

        /// <summary>
        /// Checks (or unchecks) every group, the legacy and mechanical rows included.
        /// </summary>
        public void SelectAll(bool selected)
        {
            SelectionMode = selected ? Inclusion.Exclude : Inclusion.Include;
            _items.Clear();
            _selectLegacyElectronic = null;
            _selectMechanical = null;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void LegacyGroupSelectionChanged(LegacyCylinderGroupType groupType, bool selected)
        {
            if (groupType == LegacyCylinderGroupType.Electronical)
                _selectLegacyElectronic = selected;
            else
                _selectMechanical = selected;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Change(int id, bool selected)
        {
            if (selected == (SelectionMode == Inclusion.Include))
                _items.Add(id);
            else
                _items.Remove(id);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
