using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Parameters.Customers;
using Types.Views;

namespace Actions.Customers
{
    /// <summary>
    /// The customer search and its results.
    /// </summary>
    public class CustomerActions : ViewActionsBase, ICustomerActions
    {
        public CustomerActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public async void SearchCustomer(string filter)
        {
            var results = await GetService<ICustomersService>().SearchCustomerAsync(filter);
            OpenView(new ShowSearchCustomerResultsParameter(results), ViewType.SearchCustomerResults);
        }

        public void ShowSearchCustomer()
        {
            OpenView(null, ViewType.SearchCustomer);
        }
    }
}
