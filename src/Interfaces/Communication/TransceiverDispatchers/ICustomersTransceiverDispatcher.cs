/*
 * Declares asynchronous customer calls: load a customer by id, search with a filter string, and
 * edit one field.
 */
using System.ServiceModel;
using System.Threading.Tasks;
using Interfaces.Entities.General;
using Interfaces.Services.Replies;
using OnlineSOs.SecureServerMessages;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface ICustomersTransceiverDispatcher
    {
        Task<ICustomer> GetCustomerByIDAsync(int idCustomer);

        /// <summary>
        /// The field edit also needs the installation id, and it accepts a countryCode that callers
        /// may leave out.
        /// </summary>
        Task<int> SetCustomerFieldAsync(int idInstallation, int idCustomer, int recordVersion, int idField, object oldValue,
            object newValue, string countryCode = "");

        Task<ISearchCustomerResults> SearchCustomerAsync(string filter);
    }
    
}
