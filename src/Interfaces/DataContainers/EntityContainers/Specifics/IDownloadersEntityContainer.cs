/*
 * Declares storage calls for downloaders: paged range reads, lookup by id, field updates, creation
 * from INewDownloaderInformation, deletion, and counts by type and company code. Version lookup,
 * whole-object updates and the electronic product's binary data go through separate calls that
 * take the whole IDownloader.
 */
using Interfaces.Collections;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using System.Threading.Tasks;
using Types.Entities.ElectronicProducts;
using Types.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IDownloadersEntityContainer
    {
        void ClearData();

        /// <summary>
        /// rangeFrom and rangeTo bound the page that comes back as IDownloadersRangeInformation.
        /// </summary>
        IDownloadersRangeInformation GetDownloadersRange(int rangeFrom, int rangeTo);

        IDownloader GetDownloaderByID(int idDownloader);

        int SetDownloaderField(int idDownloader, int recordVersion, int idField, object oldValue, object newValue);

        Task<IDownloader> CreateDownloaderAsync(
            INewDownloaderInformation newDownloaderInformation);

        Task<IEntityView<IDownloader>> GetElectronicProductAssignableDownloadersAsync(
           AACompanyCode aaCompanyCode);

        Task DeleteDownloaderAsync(int idDownloader);

        Task<int> CountDownloadersByTypeAsync(DownloaderType type, AACompanyCode aaCompanyCode);

        /// <summary>
        /// Looks up the last minor version recorded for the downloader's major version and returns
        /// it as an int.
        /// </summary>
        Task<int> GetLastMinorVersionByMajorVersionAsync(IDownloader downloader);

        Task UpdateDownloaderAsync(IDownloader downloader);

        Task CreateElectronicProductBinaryDataAsync(IDownloader downloader);

        Task UpdateElectronicProductBinaryDataAsync(IDownloader downloader);
    }
}
