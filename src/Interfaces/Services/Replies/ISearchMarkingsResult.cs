/*
 * Groups marking hits for one system, identified by system ID and CYMENEX string. It also carries
 * the owning installation's ID and name, and holds per-element details in an observable
 * collection.
 */
using System.Collections.ObjectModel;

namespace Interfaces.Services.Replies
{
    public interface ISearchMarkingsResult
    {
        string CYMENEX { get; set; }

        int SystemID { get; set; }

        string InstallationName { get; set; }

        int InstallationID { get; set; }

        ObservableCollection<ISearchMarkingsDetails> Details { get; set; }
    }
}
