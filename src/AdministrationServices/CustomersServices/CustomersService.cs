using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.General;
using Interfaces.Services;
using Interfaces.Services.Replies;
using System.Threading.Tasks;

namespace AdministrationServices.CustomersServices
{
    /// <summary>
    /// Customer reads, field edits and search, through the customers entity container.
    /// </summary>
    public class CustomersService : ICustomersService
    {
        private readonly ICustomersEntityContainer _EntityContainer;

        public CustomersService(IClassFactory classFactory)
        {
            _EntityContainer = classFactory.Managers.DataManager().GetDataContainer<ICustomersDataContainer>().GetEntityContainer<ICustomersEntityContainer>();
        }

        public Task<ICustomer> GetCustomerByIDAsync(int idCustomer)
        {
            return _EntityContainer.GetCustomerByIDAsync(idCustomer);
        }

        public Task<int> SetCustomerFieldAsync(int idInstallation, int idCustomer, int recordVersion, int idField, object oldValue, object newValue, string countryCode = "")
        {
            return _EntityContainer.SetCustomerFieldAsync(idInstallation, idCustomer, recordVersion, idField, oldValue, newValue, countryCode);
        }

        public Task<ISearchCustomerResults> SearchCustomerAsync(string filter)
        {
            return _EntityContainer.SearchCustomerAsync(filter);
        }
    }
}
