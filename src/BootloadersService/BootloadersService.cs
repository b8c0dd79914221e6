/*
 * Serves bootloader queries, creation, deletion, assignable-bootloader lists and field updates by
 * passing each call straight to a bootloaders entity container. The container is found on first
 * use through the class factory's data manager, via the electronic-products data container, and is
 * then cached for the life of the service. Only the by-ID lookup does work of its own: an async
 * form that runs the synchronous lookup on a thread-pool task.
 */
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.Replies;
using Types.Entities.ElectronicProducts;
using Types.General;

namespace BootloadersService {
    public class BootloadersService : IBootloadersService {

        #region constructors

        public BootloadersService(IClassFactory classFactory) {
            // Only the factory is stored here; the service manager and container are resolved
            // lazily by the properties below.
            _ClassFactory = classFactory;
        }

        #endregion
        #region fields

        private IClassFactory _ClassFactory;
        /// <summary>
        /// Stays null until the ServiceManager property is first read.
        /// </summary>
        private IServiceManager _ServiceManager;

        private IBootloadersEntityContainer _Container;

        #endregion
        #region properties

        private IClassFactory ClassFactory {
            get { return _ClassFactory; }
        }

        private IServiceManager ServiceManager {
            get {
                // The manager is fetched from the factory once, and later reads return the cached
                // instance.
                if (_ServiceManager == null) {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }
                return _ServiceManager;
            }
        }

        private IBootloadersEntityContainer Container {
            get {
                // The first access builds the container through the data manager, so a service
                // that is never queried never touches the data layer.
                if (_Container == null) {
                    _Container = _ClassFactory.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>().GetEntityContainer<IBootloadersEntityContainer>();
                }
                return _Container;
            }
        }

        #endregion
        #region get entities

        public IBootloadersRangeInformation GetBootloadersRangeByType(BootloaderType bootloaderType, int rangeFrom, int rangeTo) {
            return Container.GetBootloadersRangeByType(bootloaderType, rangeFrom, rangeTo);
        }

        public IBootloadersSummaryByType GetBootloadersSummaryByType() {
            return Container.GetBootloadersSummaryByType();
        }

        public Task<IBootloader> GetBootloaderByIDAsync(int idBootloader) {
            // Task.Run moves the blocking container lookup onto the thread pool, and any exception
            // from it surfaces when the returned task is awaited.
            return Task.Run(() => GetBootloaderByID(idBootloader));
        }

        public IBootloader GetBootloaderByID(int idBootloader) {
            return Container.GetBootloaderByID(idBootloader);
        }

        #endregion
        #region create entities

        public Task<IBootloader> CreateBootloaderAsync(INewBootloaderInformation newBootloaderInformation) {
            // Creation returns the container's own task directly rather than wrapping a
            // synchronous call.
            return Container.CreateBootloaderAsync(newBootloaderInformation);
        }

        #endregion
        #region delete entities

        public Task DeleteBootloaderAsync(int idBootloader) {
            return Container.DeleteBootloaderAsync(idBootloader);
        }

        #endregion
        #region collections

        public Task<IEntityView<IBootloader>> GetElectronicProductAssignableBootloadersAsync(AACompanyCode aaCompanyCode, BootloaderType bootloaderType) {
            return Container.GetElectronicProductAssignableBootloadersAsync(aaCompanyCode, bootloaderType);
        }

        #endregion
        #region entity updates

        /// <summary>
        /// The record version and both values are passed through unchanged, and the container's
        /// integer result is returned as is.
        /// </summary>
        public int SetBootloaderField(int idBootloader, int recordVersion, int idField, object oldValue, object newValue) {
            return Container.SetBootloaderField(idBootloader, recordVersion, idField, oldValue, newValue);
        }

        #endregion
    }
}
