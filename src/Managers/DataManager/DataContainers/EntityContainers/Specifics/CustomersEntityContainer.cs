using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.General;
using Interfaces.Services.Replies;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's CustomersDispatcher.
    /// </summary>
    public class CustomersEntityContainer : TransceiverEntityContainer, ICustomersEntityContainer
    {
        public CustomersEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<ICustomer> GetCustomerByIDAsync(int idCustomer)
        {
            return Transceiver.CustomersDispatcher.GetCustomerByIDAsync(idCustomer);
        }

        public Task<int> SetCustomerFieldAsync(int idInstallation, int idCustomer, int recordVersion, int idField, object oldValue, object newValue, string countryCode = "")
        {
            return Transceiver.CustomersDispatcher.SetCustomerFieldAsync(idInstallation, idCustomer, recordVersion, idField, oldValue, newValue, countryCode);
        }

        public Task<ISearchCustomerResults> SearchCustomerAsync(string filter)
        {
            return Transceiver.CustomersDispatcher.SearchCustomerAsync(filter);
        }
    }
}
