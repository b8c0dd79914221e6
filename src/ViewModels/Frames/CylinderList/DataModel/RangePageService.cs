using System;
using System.Linq;
using System.Threading.Tasks;
using OnlineSOs;
using OnlineSOs.Messages.Cylinders;
using Transceivers.Online.Dispatchers.PagedDataSource;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// Pages of elements read from a dispatcher's range call for an arrangement, once the ids to
    /// program are loaded; the call runs on a pool thread.
    /// </summary>
    public class RangePageService<TElement, TArrangement> : IElementPageService<TElement, TArrangement>
    {
        private readonly Func<TArrangement, PageIndex, int, RangeInformation<TElement>> _readRange;
        private readonly ICheckIdsToProgramLoaded _checkIdsToProgramLoaded;

        public RangePageService(Func<TArrangement, PageIndex, int, RangeInformation<TElement>> readRange, ICheckIdsToProgramLoaded checkIdsToProgramLoaded)
        {
            _readRange = readRange;
            _checkIdsToProgramLoaded = checkIdsToProgramLoaded;
        }

        public async Task<DataPage<TElement>> GetDataPageAsync(PageIndex pageIndex, int pageSize, TArrangement arrangementData)
        {
            await _checkIdsToProgramLoaded.EnsureIdsLoaded();
            var range = await Task.Run(() => _readRange(arrangementData, pageIndex, pageSize));
            return new DataPage<TElement>(range.Elements.ToList(), range.Total, range.TotalFiltered, pageIndex.GetActualPageIndex(range.TotalFiltered, pageSize));
        }
    }
}
