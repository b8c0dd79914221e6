/*
 * Exposes installation operations as a thin facade: every method forwards to an installation
 * entity container, which is obtained through the class factory's data manager from the misc data
 * container. The container is looked up on first use and cached, so construction does no lookup
 * and a missing container only shows up when an operation is called. Some async methods wrap a
 * synchronous container call in Task.Run, while others return the container's own task directly.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Functionality;
using Interfaces.Services.Installations;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.General;
using Interfaces.DataContainers.Specifics;
using CustomExceptions.DataManager;

namespace AdministrationServices.InstallationServices
{
    public class InstallationService:IInstallationService 
    {
        #region Fields
        IClassFactory _ClassFactory;
        /// <summary>
        /// Cached container; stays null until the Container property first resolves it.
        /// </summary>
        IInstallationEntityContainer _Container;
        #endregion

        #region Construction
        public InstallationService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #region Properties
        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        private IInstallationEntityContainer Container
        {
            get
            {
                // The lookup runs only while the cache is empty, and a non-null result is reused
                // by all later calls.
                if (_Container == null)
                    _Container = ClassFactory.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IInstallationEntityContainer>();

                // A null lookup result is not cached, so each later access retries the lookup and
                // throws again if it still fails.
                if (_Container == null)
                    throw new DataContainerNotFoundException("InstallationEntityContainer");

                return _Container;
            }
        }
        #endregion
        #endregion
        public IInstallationsRangeInformation GetInstallationsRange(int rangeFrom, int rangeTo)
        {
             return  Container.GetInstallationsRange( rangeFrom, rangeTo);
        }

        public Task<IInstallation> GetInstallationByIDAsync(int idInstallation)
        {
            // The lookup runs on a thread-pool thread, so a DataContainerNotFoundException faults
            // the returned task instead of being thrown at the call.
            return Task.Run(() => { return GetInstallationByID( idInstallation); });
        }

        public IInstallation GetInstallationByID(int idInstallation)
        {
            return Container.GetInstallationByID(idInstallation);
        }

        public int SetInstallationField( int idInstallation, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Container.SetInstallationField(idInstallation, recordVersion, idField, oldValue, newValue);
        }

        public Task<ICreateNewInstallationResult> CreateNewInstallationAsync(ICreateNewExpressInstallationInfo newInstallationData, IInstallationRights newInstallationRights, ICreateNewInstallationUserInformation newUserData, ICreateNewInstallationResellerInformation newResellerData)
        {
            // The Container property is read before any task exists, so a missing container throws
            // here synchronously rather than faulting a task.
            return Container.CreateNewInstallationAsync(newInstallationData, newInstallationRights, newUserData, newResellerData);
        }

        public Task<List<IInstallationNameInformation>> GetInstallationNamesAsync()
        {
            return Container.GetInstallationNamesAsync();
        }

        public Task<IEntityList<IInstallation>> GetAllInstallationsAsync()
        {
            return Task.Run(() => { return GetAllInstallations(); });
        }

        public IEntityList<IInstallation> GetAllInstallations()
        {
            return Container.GetAllInstallations();
        }

        public Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCodeAsync(AACompanyCode companyCode)
        {
            // The lambda returns a Task, so Task.Run picks its task-returning overload and unwraps
            // the inner task, giving a Task of the entity list itself.
            return Task.Run((() => { return GetInstallationsByAACompanyCode(companyCode); }));
        }

        public Task<IEntityList<IInstallation>> GetInstallationsByAACompanyCode(AACompanyCode companyCode)
        {
            return Container.GetInstallationsByAACompanyCode(companyCode);
        }

        public Task SetInstallationAsync(IInstallation installation)
        {
            return Container.SetInstallationAsync(installation);
        }

        public Task<IInstallation> GetInstallationByTypeAsync(InstallationType installationType)
        {
            return Container.GetInstallationByTypeAsync(installationType);
        }
    }
}
