using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.Installation;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's CompanyDataDispatcher.
    /// </summary>
    public class CompanyDataEntityContainer : TransceiverEntityContainer, ICompanyDataEntityContainer
    {
        public CompanyDataEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public ICompanyData GetCompanyDataByID(int idInstallation)
        {
            return Transceiver.CompanyDataDispatcher.GetCompanyDataByID(idInstallation);
        }

        public Task<ICompanyData> GetCompanyDataByIDAsync(int idInstallation)
        {
            return Transceiver.CompanyDataDispatcher.GetCompanyDataByIDAsync(idInstallation);
        }

        public Task SetCompanyData(ICompanyData companyData)
        {
            return Transceiver.CompanyDataDispatcher.SetCompanyData(companyData);
        }
    }
}
