/*
 * Represents one key group as a selectable, highlightable list item whose selection lives in a
 * shared IdsSelectionObserver rather than in the item itself. Reading IsSelected asks the observer
 * about this Id, and writing it calls Select or Deselect there. The item listens to the observer's
 * SelectionChanged so that selection changes made through any path are re-announced as IsSelected
 * property changes. Identity wraps the same integer id in an IntIdentity, so the list and the
 * observer both key the item by its group id.
 */
using System;
using Commands.Base;
using Interfaces.Entities.Base;
using Interfaces.Entities.Systems;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyGroupList
{
    public class KeyGroupListItemViewModel : NotifyPropertyChangedBase, IFilterableListBoxItem
    {
        private readonly IdsSelectionObserver _idsSelectionObserver;

        private string _highlightText;
        private string _name;

        /// <summary>
        /// Instances are built here or by derived classes, because the constructor is protected;
        /// Create takes the id from keyGroup.ID and then copies the name.
        /// </summary>
        public static KeyGroupListItemViewModel Create(IKeyGroup keyGroup, IdsSelectionObserver idsSelectionObserver)
        {
            var value = new KeyGroupListItemViewModel(keyGroup.ID, idsSelectionObserver);

            value.FillFrom(keyGroup);

            return value;
        }

        public void FillFrom(IKeyGroup keyGroup)
        {
            Name = keyGroup.Name;
        }

        protected KeyGroupListItemViewModel(int id, IdsSelectionObserver idsSelectionObserver)
        {
            _idsSelectionObserver = idsSelectionObserver;

            Id = id;
            Identity = new IntIdentity(id);
        }

        public bool IsSelected
        {
            get => _idsSelectionObserver.IsSelected(Id);
            // SelectedChanged is raised on every assignment, even when the value is already the
            // same. No PropertyChanged for IsSelected is raised here; bindings hear of the change
            // only through IdsSelectionChanged, and only if the observer raises SelectionChanged.
            set
            {
                if (value)
                {
                    _idsSelectionObserver.Select(Id);
                }
                else
                {
                    _idsSelectionObserver.Deselect(Id);
                }

                SelectedChanged?.Invoke(this, new EventArgs<bool>(value));
            }
        }

        public event EventHandler<EventArgs<bool>> SelectedChanged;

        public int Id { get; }

        public string Name
        {
            get => _name;
            // Protected so that derived items, such as the cylinder group item, can set the name
            // in their constructors.
            protected set
            {
                _name = value;
                OnPropertyChanged();
            }
        }

        public string HighlightText
        {
            get => _highlightText;
            set
            {
                _highlightText = value;
                OnPropertyChanged(nameof(HighlightText));
            }
        }

        public IListBoxItemId Identity { get; }

        /// <summary>
        /// This hook and OnPropertyChangedLastUnsubscribed add and remove the same observer handler
        /// as a pair. The base class decides when each one runs.
        /// </summary>
        protected override void OnPropertyChangedFirstSubscribing()
        {
            _idsSelectionObserver.SelectionChanged += IdsSelectionChanged;
        }

        protected override void OnPropertyChangedLastUnsubscribed()
        {
            _idsSelectionObserver.SelectionChanged -= IdsSelectionChanged;
        }

        /// <summary>
        /// Every observer change re-announces IsSelected, whether or not this Id was affected, so
        /// bindings re-read the getter.
        /// </summary>
        private void IdsSelectionChanged(object sender, EventArgs _)
        {
            OnPropertyChanged(nameof(IsSelected));
        }
    }
}
