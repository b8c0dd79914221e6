/*
 * Declares reading company data by installation id, in both synchronous and asynchronous forms,
 * and an asynchronous call that writes a whole ICompanyData back.
 */
using System.Threading.Tasks;
using Interfaces.Entities.Installation;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface ICompanyDataTransceiverDispatcher
    {
        ICompanyData GetCompanyDataByID(int idInstallation);
        
        Task<ICompanyData> GetCompanyDataByIDAsync(int idInstallation);

        Task SetCompanyData(ICompanyData companyData);
    }
}
