/*
 * Reads a reseller by id, creates one from a full IReseller, and updates single fields by idField
 * with a record version, the old and new values and an optional country code.
 */
using Interfaces.Entities.General;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IResellersEntityContainer
    {
        void ClearData();

        IReseller GetResellerByID(int idReseller);

        Task<int> SetResellerFieldAsync(
            int idReseller,
            int recordVersion,
            int idField,
            object oldValue,
            object newValue,
            string countryCode = "");

        Task CreateResellerAsync(IReseller reseller);
    }
}
