/*
 * Loads a customer by ID, edits one customer field, and searches customers by a filter string.
 */
using System;
using System.Threading.Tasks;

namespace Interfaces.Services
{
    using Entities.General;
    using Replies;

    public interface ICustomersService
    {
        Task<ICustomer> GetCustomerByIDAsync(int idCustomer);

        /// <summary>
        /// The edit is scoped by installation as well as by customer ID.
        /// </summary>
        Task<int> SetCustomerFieldAsync(int idInstallation, int idCustomer, int recordVersion, int idField, Object oldValue, Object newValue, string countryCode = "");

        Task<ISearchCustomerResults> SearchCustomerAsync(string filter);
    }
}
