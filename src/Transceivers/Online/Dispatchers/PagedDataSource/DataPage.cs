/*
 * Immutable result of one page request: the page's items, the unfiltered total, the total after
 * filtering, and the page index the service settled on.
 */
namespace Transceivers.Online.Dispatchers.PagedDataSource
{
    using System.Collections.Generic;

    public class DataPage<T>
    {
        public DataPage(IReadOnlyCollection<T> data, int total, int totalFiltered, int pageIndex)
        {
            Data = data;
            Total = total;
            TotalFiltered = totalFiltered;
            PageIndex = pageIndex;
        }

        public IReadOnlyCollection<T> Data { get; }

        public int Total { get; }

        public int TotalFiltered { get; }

        public int PageIndex { get; }
    }
}
