/*
 * Routes each page request to one of two inner providers by the grouping flag, so one provider can
 * serve a list that switches between flat and grouped display.
 */
using System.Threading.Tasks;
using OnlineSOs.Messages.Cylinders;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;
using ViewModels.Frames.KeyList;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// The separation between <see cref="IDataPageProvider{TArrangementData}"/> and <see cref="IElementPageService{TElement, TArrangementData}"/> is needed to make this class possible
    /// </summary>
    public class DataPageProviderFacade<TInner> : IDataPageProvider<ArrangementWithGrouping<TInner>>
    {
        /// <summary>
        /// Both providers take the same arrangement type TInner; which one serves a request is
        /// decided on each call, not at construction.
        /// </summary>
        private readonly IDataPageProvider<TInner> _elementsPageService;
        private readonly IDataPageProvider<TInner> _groupedElementsPageService;

        public DataPageProviderFacade(IDataPageProvider<TInner> elementsPageService, IDataPageProvider<TInner> groupedElementsPageService)
        {
            _elementsPageService = elementsPageService;
            _groupedElementsPageService = groupedElementsPageService;
        }


        public async Task<DataPage<IFilterableListBoxItem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, ArrangementWithGrouping<TInner> arrangementWithGrouping)
        {
            // Only the inner Arrangement is passed on, because the IsGrouping flag is used up
            // here; the chosen provider's page is returned unchanged.
            if (arrangementWithGrouping.IsGrouping)
            {
                return await _groupedElementsPageService.GetDataPageAsync(pageIndex, pageSize, arrangementWithGrouping.Arrangement);
            }
            else
            {
                return await _elementsPageService.GetDataPageAsync(pageIndex, pageSize, arrangementWithGrouping.Arrangement);
            }
        }
    }
}
