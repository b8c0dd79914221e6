/*
 * Reads company data per installation, in sync and async form, and writes it back asynchronously.
 */
using System.Threading.Tasks;

namespace Interfaces.Services
{
    using Entities.Installation;

    public interface ICompanyDataService
    {
        ICompanyData GetCompanyData(int idInstallation);

        Task<ICompanyData> GetCompanyDataAsync(int idInstallation);

        Task SetCompanyData(ICompanyData companyData);
    }
}
