/*
 * Declares customer lookup by id, a search by a text filter, and single-field updates that carry a
 * record version with the old and new values.
 */
using Interfaces.Entities.General;
using Interfaces.Services.Replies;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface ICustomersEntityContainer
    {
        void ClearData();

        Task<ICustomer> GetCustomerByIDAsync(int idCustomer);

        /// <summary>
        /// The customer is addressed by both idInstallation and idCustomer, and countryCode is
        /// optional.
        /// </summary>
        Task<int> SetCustomerFieldAsync(
            int idInstallation,
            int idCustomer,
            int recordVersion,
            int idField,
            object oldValue,
            object newValue,
            string countryCode = "");

        Task<ISearchCustomerResults> SearchCustomerAsync(string filter);
    }
}
