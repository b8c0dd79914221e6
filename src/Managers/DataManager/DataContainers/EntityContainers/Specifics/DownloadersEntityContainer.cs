using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;
using Types.Entities.ElectronicProducts;
using Types.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's DownloadersDispatcher.
    /// </summary>
    public class DownloadersEntityContainer : TransceiverEntityContainer, IDownloadersEntityContainer
    {
        public DownloadersEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IDownloadersRangeInformation GetDownloadersRange(int rangeFrom, int rangeTo)
        {
            return Transceiver.DownloadersDispatcher.GetDownloadersRange(rangeFrom, rangeTo);
        }

        public IDownloader GetDownloaderByID(int idDownloader)
        {
            return Transceiver.DownloadersDispatcher.GetDownloaderByID(idDownloader);
        }

        public int SetDownloaderField(int idDownloader, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.DownloadersDispatcher.SetDownloaderField(idDownloader, recordVersion, idField, oldValue, newValue);
        }

        public Task<IDownloader> CreateDownloaderAsync(INewDownloaderInformation newDownloaderInformation)
        {
            return Transceiver.DownloadersDispatcher.CreateDownloaderAsync(newDownloaderInformation);
        }

        public Task<IEntityView<IDownloader>> GetElectronicProductAssignableDownloadersAsync(AACompanyCode aaCompanyCode)
        {
            return Transceiver.DownloadersDispatcher.GetElectronicProductAssignableDownloadersAsync(aaCompanyCode);
        }

        public Task DeleteDownloaderAsync(int idDownloader)
        {
            return Transceiver.DownloadersDispatcher.DeleteDownloaderAsync(idDownloader);
        }

        public Task<int> CountDownloadersByTypeAsync(DownloaderType type, AACompanyCode aaCompanyCode)
        {
            return Transceiver.DownloadersDispatcher.CountDownloadersByTypeAsync(type, aaCompanyCode);
        }

        public Task<int> GetLastMinorVersionByMajorVersionAsync(IDownloader downloader)
        {
            return Transceiver.DownloadersDispatcher.GetLastMinorVersionByMajorVersionAsync(downloader);
        }

        public Task UpdateDownloaderAsync(IDownloader downloader)
        {
            return Transceiver.DownloadersDispatcher.UpdateDownloaderAsync(downloader);
        }

        public Task CreateElectronicProductBinaryDataAsync(IDownloader downloader)
        {
            return Transceiver.DownloadersDispatcher.CreateElectronicProductBinaryDataAsync(downloader);
        }

        public Task UpdateElectronicProductBinaryDataAsync(IDownloader downloader)
        {
            return Transceiver.DownloadersDispatcher.UpdateElectronicProductBinaryDataAsync(downloader);
        }
    }
}
