using System;
using System.Collections;
using System.Collections.ObjectModel;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Interfaces.ClassFactory;
using OnlineSOs.Messages.Cylinders;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// Rows of one page, read from a page provider for the current arrangement. Only the page read
    /// last is shown: a page that arrives after a later request is dropped. A failed read is shown
    /// and logged, and the rows stay as they were.
    /// </summary>
    public class PagedDataSource<TArrangement> : IArrangeableDataSource<TArrangement>
    {
        private readonly IDataPageProvider<TArrangement> _pageProvider;
        private readonly IGeneralExceptionUtils _exceptionUtils;
        private readonly int _pageSize;
        private TArrangement _arrangement;
        private int _request;

        public PagedDataSource(IDataPageProvider<TArrangement> pageProvider, TArrangement arrangement, int pageSize, IGeneralExceptionUtils exceptionUtils)
        {
            _pageProvider = pageProvider;
            _pageSize = pageSize;
            _exceptionUtils = exceptionUtils;
            Arrange(arrangement);
        }

        public event EventHandler PageChanged;

        public ObservableCollection<IFilterableListBoxItem> Items { get; } = new ObservableCollection<IFilterableListBoxItem>();

        /// <summary>
        /// 0-based index of the page shown.
        /// </summary>
        public int PageIndex { get; private set; }

        public int TotalItemCount { get; private set; }

        /// <summary>
        /// The elements that pass the arrangement's filter, over every page.
        /// </summary>
        public int TotalFilteredItemCount { get; private set; }

        public void Arrange(TArrangement arrangement)
        {
            _arrangement = arrangement;
            Load(OnlineSOs.Messages.Cylinders.PageIndex.From(0));
        }

        public void Refresh() => Load(OnlineSOs.Messages.Cylinders.PageIndex.From(PageIndex));

        public void LoadLastPage() => Load(OnlineSOs.Messages.Cylinders.PageIndex.Last);

        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        public void Dispose()
        {
            // Pages still on their way are dropped.
            _request++;
        }

        private async void Load(PageIndex pageIndex)
        {
            int request = ++_request;
            DataPage<IFilterableListBoxItem> page;
            try
            {
                page = await _pageProvider.GetDataPageAsync(pageIndex, _pageSize, _arrangement);
            }
            catch (Exception e)
            {
                _exceptionUtils.ShowExceptionMessage(e);
                _exceptionUtils.LogException(e);
                return;
            }

            if (request != _request)
            {
                return;
            }

            Items.Clear();
            foreach (var item in page.Data)
            {
                Items.Add(item);
            }

            PageIndex = page.PageIndex;
            TotalItemCount = page.Total;
            TotalFilteredItemCount = page.TotalFiltered;
            PageChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
