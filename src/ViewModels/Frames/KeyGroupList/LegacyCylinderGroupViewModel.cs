/*
 * A selectable list entry for one of the two groupless cylinder categories, mechanical or
 * electronic, identified only by its LegacyCylinderGroupType. Unlike id-based group items, its
 * selection is stored as two nullable flags on the shared IdsSelectionObserver. Each instance
 * reads the flag that matches its type and reports changes through LegacyGroupSelectionChanged.
 * The factory methods set the display name from the localized string groups.
 */
using Commands.Base;
using Strings;
using System;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyGroupList
{
    public class LegacyCylinderGroupViewModel : NotifyPropertyChangedBase, ICylinderGroupListItemViewModel
    {
        private readonly IdsSelectionObserver _idsSelectionObserver;
        private readonly LegacyCylinderGroupType _groupType;

        public static IFilterableListBoxItem CreateMechanical(IdsSelectionObserver idsSelectionObserver, int count)
        {
            return new LegacyCylinderGroupViewModel(idsSelectionObserver,
                    LegacyCylinderGroupType.Mechanical,
                    count)
                {Name = StringHelper.StringGroups.StringGroup_CylinderList.MechanicalCylinders};
        }

        public static IFilterableListBoxItem CreateElectronic(IdsSelectionObserver idsSelectionObserver, int count)
        {
            return new LegacyCylinderGroupViewModel(idsSelectionObserver,
                    LegacyCylinderGroupType.Electronical,
                    count)
                {Name = StringHelper.StringGroups.StringGroup_CylinderList.LegacyCylinderGroup};
        }

        /// <summary>
        /// Plain auto-properties with no change notification, so a later change to HighlightText or
        /// Name is not pushed to bindings.
        /// </summary>
        public string HighlightText { get; set; } = string.Empty;

        public LegacyCylinderGroupViewModel(IdsSelectionObserver idsSelectionObserver, LegacyCylinderGroupType groupType, int count)
        {
            _idsSelectionObserver = idsSelectionObserver;
            _groupType = groupType;

            CylinderCount = count;

            Identity = new LegacyCylinderGroupIdentity(groupType);
        }

        public IListBoxItemId Identity { get; }

        public bool IsSelected
        {
            // A null flag reads as false. Any group type other than Electronical reads the
            // mechanical flag.
            get => _groupType == LegacyCylinderGroupType.Electronical
                ? _idsSelectionObserver.SelectLegacyElectronic.GetValueOrDefault()
                : _idsSelectionObserver.SelectMechanical.GetValueOrDefault();
            set
            {
                // The observer receives the group type and the new value. PropertyChanged is
                // raised here directly, and again through OnSelectionModeChanged if the observer
                // raises SelectionChanged.
                _idsSelectionObserver.LegacyGroupSelectionChanged(_groupType, value);
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public string Name { get; set; }

        public int CylinderCount { get; }

        /// <summary>
        /// The observer subscription is added here and removed in
        /// OnPropertyChangedLastUnsubscribed; the base class decides when each runs.
        /// </summary>
        protected override void OnPropertyChangedFirstSubscribing()
        {
            _idsSelectionObserver.SelectionChanged += OnSelectionModeChanged;
        }

        private void OnSelectionModeChanged(object sender, EventArgs eventArgs)
        {
            OnPropertyChanged(nameof(IsSelected));
        }

        protected override void OnPropertyChangedLastUnsubscribed()
        {
            _idsSelectionObserver.SelectionChanged -= OnSelectionModeChanged;
        }
    }
}
