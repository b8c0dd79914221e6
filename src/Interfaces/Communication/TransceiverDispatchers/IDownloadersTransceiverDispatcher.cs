/*
 * Declares downloader operations: paged reads, lookup by id, field edits, creation from a
 * new-downloader description, deletion, whole-object update, a count by type and company code, and
 * the list that can be assigned to electronic products. The electronic product binary data is
 * created or updated from a downloader object. The last minor version for the downloader's major
 * version can also be read.
 */
using System.Threading.Tasks;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using Types.General;
using Interfaces.Collections;
using Types.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts;


namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IDownloadersTransceiverDispatcher
    {
        IDownloadersRangeInformation GetDownloadersRange(int rangeFrom, int rangeTo);

        IDownloader GetDownloaderByID(int idDownloader);

        int SetDownloaderField(int idDownloader, int recordVersion, int idField, object oldValue, object newValue);

        Task<IDownloader> CreateDownloaderAsync(INewDownloaderInformation newDownloaderInformation);

        Task<IEntityView<IDownloader>> GetElectronicProductAssignableDownloadersAsync(AACompanyCode aaCompanyCode);

        Task DeleteDownloaderAsync(int idDownloader);

        Task<int> CountDownloadersByTypeAsync(DownloaderType type, AACompanyCode aaCompanyCode);

        Task UpdateDownloaderAsync(IDownloader downloader);

        Task CreateElectronicProductBinaryDataAsync(IDownloader downloader);

        Task UpdateElectronicProductBinaryDataAsync(IDownloader downloader);

        Task<int> GetLastMinorVersionByMajorVersionAsync(IDownloader downloader);
    }
}
