/*
 * Data for a PIN/PUK list report: an observable list of rows, plus the user name, installation
 * name and system number.
 */
using System.Collections.ObjectModel;

namespace Interfaces.FixedReports
{
    public interface IPinPukListResult
    {
        // PIN_PUK list
        ObservableCollection<IPinPukListItem> PinPukList { get; set; }
        // Generic Data
        string Username { get; set; }
        string InstallationName { get; set; }
        string SystemNo { get; set; }
    }
}
