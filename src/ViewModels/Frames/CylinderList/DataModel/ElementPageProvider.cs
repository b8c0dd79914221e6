using System.Linq;
using System.Threading.Tasks;
using OnlineSOs.Messages.Cylinders;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// A page of list rows made from a page of elements, one row an element.
    /// </summary>
    public class ElementPageProvider<TElement, TArrangement> : IDataPageProvider<TArrangement>
    {
        private readonly IElementPageService<TElement, TArrangement> _pageService;
        private readonly IElementListItemConverter<TElement, IFilterableListBoxItem> _converter;

        public ElementPageProvider(IElementPageService<TElement, TArrangement> pageService, IElementListItemConverter<TElement, IFilterableListBoxItem> converter)
        {
            _pageService = pageService;
            _converter = converter;
        }

        public async Task<DataPage<IFilterableListBoxItem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, TArrangement arrangementData)
        {
            var page = await _pageService.GetDataPageAsync(pageIndex, pageSize, arrangementData);
            return new DataPage<IFilterableListBoxItem>(page.Data.Select(_converter.Convert).ToList(), page.Total, page.TotalFiltered, page.PageIndex);
        }
    }
}
