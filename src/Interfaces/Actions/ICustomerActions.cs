/*
 * Declares customer search actions: opening the search view and running a search with a text
 * filter.
 */
namespace Interfaces.Actions
{
    public interface ICustomerActions
    {
        void SearchCustomer(string filter);
        void ShowSearchCustomer();
    }
}
