using System;
using Commands.Base;
using Transceivers.Online.Dispatchers.PagedDataSource;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A paged list with a quick filter and a sorting bar: any change of either arranges the data
    /// source again, which loads its first page.
    /// </summary>
    public class ListViewModel<TSortingField> : NotifyPropertyChangedBase, IListViewModel
        where TSortingField : struct
    {
        public ListViewModel(SelectableDataSource<IArrangeableDataSource<ArrangementData<TSortingField>>> dataSource,
            FilterableDataSource filterableDataSource,
            ISortingItemCollection<TSortingField> sortingItems)
        {
            DataSource = dataSource;
            FilterableDataSource = filterableDataSource;
            SortingItems = sortingItems;

            FilterableDataSource.FilterChanged += OnArrangementChanged;
            SortingItems.SortingChanged += OnArrangementChanged;
        }

        public SelectableDataSource<IArrangeableDataSource<ArrangementData<TSortingField>>> DataSource { get; }

        ISelectableDataSource IListViewModel.DataSource => DataSource;

        public FilterableDataSource FilterableDataSource { get; }

        public ISortingItemCollection<TSortingField> SortingItems { get; }

        public void Reset()
        {
            SortingItems.DisableSorting();
            FilterableDataSource.Clear();
        }

        public void Refresh() => DataSource.Refresh();

        public void Dispose()
        {
            DataSource.Dispose();
            FilterableDataSource.FilterChanged -= OnArrangementChanged;
            SortingItems.SortingChanged -= OnArrangementChanged;
        }

        private void OnArrangementChanged(object sender, EventArgs e)
        {
            DataSource.Source.Arrange(new ArrangementData<TSortingField>(SortingItems.Sorting, FilterableDataSource.Filter));
        }
    }
}
