/*
 * Reads and writes company data for an installation by forwarding each call to a company-data
 * entity container. That container is fetched through the class factory's data manager on first
 * use and then reused for the lifetime of the service instance.
 */
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using System.Threading.Tasks;

namespace AdministrationServices.CompanyDataServices
{
    public class CompanyDataService : ICompanyDataService
    {
        #region Fields

        private IClassFactory _ClassFactory;
        /// <summary>
        /// Stays null until Container is first read, then holds the resolved container.
        /// </summary>
        private ICompanyDataEntityContainer _Container;

        #endregion

        #region Constructors

        public CompanyDataService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The ClassFactory
        /// </summary>
        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        private ICompanyDataEntityContainer Container
        {
            get
            {
                if(_Container == null)
                {
                    // The data manager is asked only while the cached value is null, so a null
                    // result would be looked up again on the next access.
                    _Container = ClassFactory.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<ICompanyDataEntityContainer>();
                }

                return _Container;

            }
        }

        #endregion

        public ICompanyData GetCompanyData(int idInstallation)
        {
            return Container.GetCompanyDataByID(idInstallation);
        }

        public Task<ICompanyData> GetCompanyDataAsync(int idInstallation)
        {
            return Container.GetCompanyDataByIDAsync(idInstallation);
        }

        /// <summary>
        /// Hands back the container's task without awaiting it, so the caller must await it to see
        /// completion or errors.
        /// </summary>
        public Task SetCompanyData(ICompanyData companyData)
        {
            return Container.SetCompanyData(companyData);
        }
    }
}
