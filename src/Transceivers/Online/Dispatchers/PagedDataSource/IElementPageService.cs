/*
 * Contract for fetching one page of T; the arrangement data supplies sorting and filtering and is
 * contravariant.
 */
namespace Transceivers.Online.Dispatchers.PagedDataSource
{
    using System.Threading.Tasks;

    using OnlineSOs.Messages.Cylinders;

    public interface IElementPageService<T, in TArrangementData>
    {
        Task<DataPage<T>> GetDataPageAsync(PageIndex pageIndex, int pageSize, TArrangementData arrangementData);
    }
}
