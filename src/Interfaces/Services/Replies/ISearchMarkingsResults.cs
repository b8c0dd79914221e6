/*
 * Keeps the filter text used for a markings search together with the per-system results found for
 * it.
 */
using System.Collections.ObjectModel;

namespace Interfaces.Services.Replies
{
    public interface ISearchMarkingsResults
    {
        string Filter { get; set; }
        ObservableCollection<ISearchMarkingsResult> Results { get; set; }
    }
}
