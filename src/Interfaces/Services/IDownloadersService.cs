/*
 * Declares downloader operations: range and ID lookups, field edits, creation, deletion and
 * whole-object update, plus storing its electronic product binary data, counting by type and
 * company, and a view of downloaders assignable to electronic products.
 */
using System.Threading.Tasks;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services.Replies;
using Optional.Collections;
using Types.Entities.ElectronicProducts;
using Types.General;

namespace Interfaces.Services
{
    using Collections;
    using Entities.EntityRanges;

    public interface IDownloadersService
    {
        IDownloadersRangeInformation GetDownloadersRange(int rangeFrom, int rangeTo);

        Task<IDownloader> GetDownloaderByIDAsync(int idDownloader);

        IDownloader GetDownloaderByID(int idDownloader);

        int SetDownloaderField(int idDownloader, int recordVersion, int idField, object oldValue, object newValue);

        Task<IEntityView<IDownloader>> GetElectronicProductAssignableDownloadersAsync(AACompanyCode aaCompanyCode);

        Task<IDownloader> CreateDownloaderAsync(INewDownloaderInformation newDownloaderInformation);

        Task DeleteDownloaderAsync(int idDownloader);

        /// <summary>
        /// Counts per DownloaderType within one company.
        /// </summary>
        Task<int> CountDownloadersByTypeAsync(DownloaderType type, AACompanyCode aaCompanyCode);

        Task UpdateDownloaderAsync(IDownloader downloader);

        /// <summary>
        /// Creating and updating binary data both take the whole IDownloader rather than an ID.
        /// </summary>
        Task CreateElectronicProductBinaryDataAsync(IDownloader downloader);

        Task UpdateElectronicProductBinaryDataAsync(IDownloader downloader);

        Task<int> GetLastMinorVersionByMajorVersionAsync(IDownloader downloader);
    }
}
