/*
 * Declares reading company data per installation, synchronously or asynchronously, writing it
 * back, and clearing the container's data.
 */
using System.Threading.Tasks;
using Interfaces.Entities.Installation;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
	public interface ICompanyDataEntityContainer
	{
		void ClearData();
		ICompanyData GetCompanyDataByID(int idInstallation);
		Task<ICompanyData> GetCompanyDataByIDAsync(int idInstallation);
		Task SetCompanyData(ICompanyData companyData);
	}
}
