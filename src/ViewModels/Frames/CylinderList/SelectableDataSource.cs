using System;
using System.Linq;
using Commands.Base;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A data source with the row the user selected. When a page arrives, the selected row is
    /// looked up in it by identity: it stays selected (as the new row object) if it is there, else
    /// the selection goes to the first row (with selectFirstItem) or to nothing. A page the source
    /// read before this wrapper listened (one that came back at once) is taken the same way.
    /// </summary>
    public class SelectableDataSource<TSource> : NotifyPropertyChangedBase, ISelectableDataSource, IDisposable
        where TSource : IDataSource
    {
        private readonly bool _selectFirstItem;
        private IFilterableListBoxItem _selectedItem;
        private bool _selectVeryLastItem;

        public SelectableDataSource(TSource source, bool selectFirstItem)
        {
            Source = source;
            _selectFirstItem = selectFirstItem;
            Source.PageChanged += OnPageChanged;
            OnPageChanged(this, EventArgs.Empty);
        }

        public event EventHandler SelectedItemChanged;

        public event EventHandler VeryLastItemSelected;

        public TSource Source { get; }

        IDataSource ISelectableDataSource.Source => Source;

        public IFilterableListBoxItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem == value)
                {
                    return;
                }

                _selectedItem = value;
                OnPropertyChanged();
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SelectVeryLastItem()
        {
            _selectVeryLastItem = true;
            Source.LoadLastPage();
        }

        public void Refresh() => Source.Refresh();

        public void Dispose()
        {
            Source.PageChanged -= OnPageChanged;
            (Source as IDisposable)?.Dispose();
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            var rows = Source.OfType<IFilterableListBoxItem>().ToList();
            if (_selectVeryLastItem)
            {
                _selectVeryLastItem = false;
                SelectedItem = rows.LastOrDefault();
                VeryLastItemSelected?.Invoke(this, EventArgs.Empty);
                return;
            }

            var same = _selectedItem == null ? null : rows.FirstOrDefault(r => Equals(r.Identity, _selectedItem.Identity));
            if (same != null)
            {
                // The same row read again: the selection moves to the new object silently.
                _selectedItem = same;
                OnPropertyChanged(nameof(SelectedItem));
                return;
            }

            SelectedItem = _selectFirstItem ? rows.FirstOrDefault() : null;
        }
    }
}
