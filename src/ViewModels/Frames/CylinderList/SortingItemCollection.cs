using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Commands;
using Commands.Base;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// Sorting bar over the fields of TSortingField. Choosing a field sorts by it ascending;
    /// choosing it again turns the order round.
    /// </summary>
    public class SortingItemCollection<TSortingField> : ISortingItemCollection<TSortingField>
        where TSortingField : struct
    {
        private readonly List<SortingItem> _items;

        public SortingItemCollection(IEnumerable<TSortingField> fields)
        {
            _items = fields.Select(f => new SortingItem(this, f)).ToList();
        }

        public event EventHandler SortingChanged;

        public Sorting<TSortingField>? Sorting
        {
            get
            {
                var active = _items.FirstOrDefault(i => i.Mode.HasValue);
                return active == null ? (Sorting<TSortingField>?)null : new Sorting<TSortingField> { Field = active.Field, Mode = active.Mode.Value };
            }
        }

        public int Count => _items.Count;

        public void DisableSorting()
        {
            if (Sorting == null)
            {
                return;
            }

            _items.ForEach(i => i.SetMode(null));
            SortingChanged?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<ISortingItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void SortBy(SortingItem item)
        {
            var mode = item.Mode == SortingMode.Ascending ? SortingMode.Descending : SortingMode.Ascending;
            _items.ForEach(i => i.SetMode(i == item ? mode : (SortingMode?)null));
            SortingChanged?.Invoke(this, EventArgs.Empty);
        }

        private class SortingItem : NotifyPropertyChangedBase, ISortingItem
        {
            private SortingMode? _mode;

            public SortingItem(SortingItemCollection<TSortingField> owner, TSortingField field)
            {
                Field = field;
                Command = RelayCommand.CreateFrom(() => owner.SortBy(this));
            }

            public TSortingField Field { get; }

            public string Name => Field.ToString();

            public SortingMode? Mode => _mode;

            public ICommand Command { get; }

            public void SetMode(SortingMode? mode) => SetField(ref _mode, mode, nameof(Mode));
        }
    }
}
