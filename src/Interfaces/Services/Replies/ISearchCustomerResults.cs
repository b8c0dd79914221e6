/*
 * Keeps the filter text used for a customer search next to the observable collection of matches
 * found for it.
 */
using System.Collections.ObjectModel;

namespace Interfaces.Services.Replies
{
    public interface ISearchCustomerResults
    {
        string Filter { get; set; }

        ObservableCollection<ISearchCustomerResult> Results { get; set; }
    }
}
