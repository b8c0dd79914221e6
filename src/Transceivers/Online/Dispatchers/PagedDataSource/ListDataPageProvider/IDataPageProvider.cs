using System.Threading.Tasks;
using OnlineSOs.Messages.Cylinders;
using ViewModels.Frames.CylinderList;

namespace Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider
{
    /// <summary>
    /// Gives one page of list rows (elements and group headers) for an arrangement.
    /// </summary>
    public interface IDataPageProvider<in TArrangementData>
    {
        Task<DataPage<IFilterableListBoxItem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, TArrangementData arrangementData);
    }
}
