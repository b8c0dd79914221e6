/*
 * Gives callers access to downloader records by forwarding each request to a downloaders entity
 * container. The constructor only stores the class factory. The container is looked up through the
 * factory's data manager on first use and then cached, so later calls reuse the same instance.
 * Each public method forwards its arguments unchanged and returns the container's result. The only
 * extra step is that GetDownloaderByIDAsync wraps the synchronous lookup in a task.
 */
using Interfaces.Collections;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.DataContainers;
using Interfaces.DataContainers.Specifics;using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services;
using Interfaces.Services.Replies;
using System.Threading.Tasks;using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;
using Types.General;
using Types.Entities.ElectronicProducts; 

namespace ElectronicProductsServices.DownloadersService
{
    public class DownloadersService: IDownloadersService
    {    
		private IClassFactory _ClassFactory;
        private IServiceManager _ServiceManager;
        private IDownloadersEntityContainer _Container;

        /// <summary>
        /// Only the factory is stored here, so constructing the service does no data-manager
        /// lookup; that lookup waits until a method first touches Container.
        /// </summary>
        public DownloadersService(IClassFactory classFactory)
		{
            _ClassFactory = classFactory;
		}

		private IClassFactory ClassFactory { get { return _ClassFactory; } }
        private IServiceManager ServiceManager { get { if (_ServiceManager == null) { _ServiceManager = ClassFactory.Managers.ServiceManager(); } return _ServiceManager; } }
        private IDownloadersEntityContainer Container
        {
            get
            {
                if (this._Container == null)
                {
                    // The lookup walks from the data manager to the electronic products data
                    // container and then to its downloaders entity container; storing the result
                    // means the lookup runs only while _Container is still null.
                    this._Container = this._ClassFactory.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>().GetEntityContainer<IDownloadersEntityContainer>();
                }
                return this._Container;
            }
        }

        public IDownloadersRangeInformation GetDownloadersRange(int rangeFrom, int rangeTo)
        {
            return Container.GetDownloadersRange(rangeFrom, rangeTo);
        }

        public Task<IDownloader> GetDownloaderByIDAsync(int idDownloader)
        {
            // Task.Run moves the synchronous lookup onto the thread pool, so any exception it
            // throws, including one from the first container lookup, surfaces through the returned
            // task rather than at the call.
            return Task.Run(() => { return GetDownloaderByID(idDownloader); });
        }

        public IDownloader GetDownloaderByID(int idDownloader)
        {
            return Container.GetDownloaderByID(idDownloader);
        }

        public int SetDownloaderField(int idDownloader, int recordVersion, int idField, object oldValue, object newValue)
        {
            // The record version and the old and new values go straight to the container, and its
            // integer result is returned unchanged.
            return Container.SetDownloaderField(idDownloader, recordVersion, idField, oldValue, newValue);
        }

        public Task<IEntityView<IDownloader>> GetElectronicProductAssignableDownloadersAsync(AACompanyCode aaCompanyCode)
        {
            // The container's task is returned as is, without being awaited, so this method adds
            // no continuation of its own.
            return Container.GetElectronicProductAssignableDownloadersAsync(aaCompanyCode);
        }

        public Task<IDownloader> CreateDownloaderAsync(INewDownloaderInformation newDownloaderInformation)
        {
            return Container.CreateDownloaderAsync(newDownloaderInformation);
        }

        public Task DeleteDownloaderAsync(int idDownloader)
        {
            return Container.DeleteDownloaderAsync(idDownloader);
        }

        public Task<int> CountDownloadersByTypeAsync(DownloaderType type, AACompanyCode aaCompanyCode)
        {
            return Container.CountDownloadersByTypeAsync(type, aaCompanyCode);
        }

        public Task UpdateDownloaderAsync(IDownloader downloader)
        {
            return Container.UpdateDownloaderAsync(downloader);
        }

        public Task CreateElectronicProductBinaryDataAsync(IDownloader downloader)
        {
            return Container.CreateElectronicProductBinaryDataAsync(downloader);
        }

        public Task UpdateElectronicProductBinaryDataAsync(IDownloader downloader)
        {
            return Container.UpdateElectronicProductBinaryDataAsync(downloader);
        }

        public Task<int> GetLastMinorVersionByMajorVersionAsync(IDownloader downloader)
        {
            return Container.GetLastMinorVersionByMajorVersionAsync(downloader);
        }
    }
}
