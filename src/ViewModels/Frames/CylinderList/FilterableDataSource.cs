using System;
using Commands.Base;
using Optional;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// The quick filter typed above a list: FilterText as typed, Filter as the list's arrangement
    /// takes it (none for an empty or blank text). The rows of Source are highlighted with it.
    /// </summary>
    public class FilterableDataSource : NotifyPropertyChangedBase
    {
        private string _filterText = string.Empty;

        public FilterableDataSource(IDataSource source)
        {
            Source = source;
            Source.PageChanged += (sender, e) => Highlight();
        }

        public event EventHandler FilterChanged;

        public IDataSource Source { get; }

        public string FilterText
        {
            get => _filterText;
            set
            {
                value = value ?? string.Empty;
                if (_filterText == value)
                {
                    return;
                }

                _filterText = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Filter));
                FilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Option<string> Filter => string.IsNullOrWhiteSpace(_filterText) ? Option.None<string>() : Option.Some(_filterText.Trim());

        public void Clear() => FilterText = string.Empty;

        private void Highlight()
        {
            foreach (var row in Source)
            {
                if (row is IFilterableListBoxItem item)
                {
                    item.HighlightText = Filter.ValueOr(string.Empty);
                }
            }
        }
    }
}
