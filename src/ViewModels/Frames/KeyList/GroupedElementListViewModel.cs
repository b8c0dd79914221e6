/*
 * Drives a list of elements that can be filtered, sorted and optionally grouped, together with a
 * separate, selectable and paged list of groups. Changes to filters, sorting, group selection, the
 * selected group item or the groups page all funnel into Arrange. Arrange asks the
 * IArrangementFactory for a fresh arrangement of type T from the current state and hands it to the
 * elements data source. GroupItems, Reset and Refresh are the other entry points. Dispose releases
 * both data sources and removes every handler the constructor added.
 */
using System;
using Commands.Base;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using Optional;
using Transceivers.Online.Dispatchers.PagedDataSource;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames.KeyList
{
    public class GroupedElementListViewModel<T> : NotifyPropertyChangedBase, IListViewModel
    {
        private readonly SelectableDataSource<IArrangeableDataSource<ArrangementData<GroupSortingField>>> _groupsDataSource;
        private readonly FilterableDataSource _filterableGroupsDataSource;

        private readonly ISortingItemCollection<GroupSortingField> _groupsSortingItems;
        private readonly IdsSelectionObserver _selectedGroups;
        private readonly IArrangementFactory<T> _arrangementFactory;

        private bool _groupItems;

        public GroupedElementListViewModel(SelectableDataSource<IArrangeableDataSource<T>> elementsDataSource,
            SelectableDataSource<IArrangeableDataSource<ArrangementData<GroupSortingField>>> groupsDataSource,
            FilterableDataSource filterableKeysDataSource,
            FilterableDataSource filterableGroupsDataSource,
            ISortingItemCollection<ElementSortingField> elementsSortingItems,
            ISortingItemCollection<GroupSortingField> groupsSortingItems,
            IdsSelectionObserver selectedGroups,
            IArrangementFactory<T> arrangementFactory)
        {
            DataSource = elementsDataSource;
            _groupsDataSource = groupsDataSource;
            _filterableGroupsDataSource = filterableGroupsDataSource;
            FilterableDataSource = filterableKeysDataSource;
            _groupsSortingItems = groupsSortingItems;
            ElementsSortingItems = elementsSortingItems;
            _selectedGroups = selectedGroups;
            _arrangementFactory = arrangementFactory;

            // All seven events share one handler, so any of them rebuilds the whole arrangement.
            // The constructor itself does not call Arrange; the first arrangement comes from one
            // of these events or from a GroupItems change.
            _filterableGroupsDataSource.FilterChanged += OnArrangementChanged;
            FilterableDataSource.FilterChanged += OnArrangementChanged;

            _groupsSortingItems.SortingChanged += OnArrangementChanged;
            ElementsSortingItems.SortingChanged += OnArrangementChanged;

            _selectedGroups.SelectionChanged += OnArrangementChanged;
            _groupsDataSource.SelectedItemChanged += OnArrangementChanged;
            _groupsDataSource.Source.PageChanged += OnArrangementChanged;
        }

        public bool GroupItems
        {
            get => _groupItems;
            set
            {
                // Assigning the current value does nothing, so neither Arrange nor PropertyChanged
                // runs.
                if (_groupItems == value)
                {
                    return;
                }

                _groupItems = value;
                Arrange();

                OnPropertyChanged();
            }
        }

        public SelectableDataSource<IArrangeableDataSource<T>> DataSource { get; }

        public FilterableDataSource FilterableDataSource { get; }

        public ISortingItemCollection<ElementSortingField> ElementsSortingItems { get; }

        private void OnArrangementChanged(object sender, EventArgs e)
        {
            Arrange();
        }

        private void Arrange()
        {
            // Groups sorting is passed only as its Mode, which is null when no sorting is set.
            // Elements sorting is passed whole. The selection observer and the groups data source
            // go to the factory as live objects.
            DataSource.Source.Arrange(_arrangementFactory.Create(
                GroupItems,
                _selectedGroups,
                _groupsDataSource,
                _filterableGroupsDataSource.Filter,
                _groupsSortingItems.Sorting?.Mode,
                FilterableDataSource.Filter,
                ElementsSortingItems.Sorting));
        }

        public void Dispose()
        {
            // Both data sources are disposed first, and then the same seven handlers are removed.
            DataSource.Dispose();
            _groupsDataSource.Dispose();
            _filterableGroupsDataSource.FilterChanged -= OnArrangementChanged;
            FilterableDataSource.FilterChanged -= OnArrangementChanged;

            _groupsSortingItems.SortingChanged -= OnArrangementChanged;
            ElementsSortingItems.SortingChanged -= OnArrangementChanged;

            _selectedGroups.SelectionChanged -= OnArrangementChanged;
            _groupsDataSource.SelectedItemChanged -= OnArrangementChanged;
            _groupsDataSource.Source.PageChanged -= OnArrangementChanged;
        }

        ISelectableDataSource IListViewModel.DataSource => DataSource;

        /// <summary>
        /// Setting GroupItems to false calls Arrange only if grouping was on. Whether clearing the
        /// sorting or the filter also rearranges depends on those objects raising their change
        /// events.
        /// </summary>
        public void Reset()
        {
            ElementsSortingItems.DisableSorting();
            FilterableDataSource.Clear();
            GroupItems = false;
        }

        /// <summary>
        /// Only the elements data source is refreshed; the groups list is left as it is.
        /// </summary>
        public void Refresh()
        {
            DataSource.Refresh();
        }
    }
}
