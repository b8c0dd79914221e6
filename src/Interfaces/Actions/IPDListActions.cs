/*
 * Declares node and deletion actions on a PD list. Opening a node is awaited, while closing a node
 * and deleting the selected PDs run synchronously.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Interfaces.UI.PDList;

namespace Interfaces.Actions
{
    public interface IPDListActions
    {
        Task OpenNode(IPDListItems list, IPDListItem pdListItem);
        void CloseNode(IPDListItems list, IPDListItem pdListItem);
        void DeleteSelectedPDs(IPDListItems list, ObservableCollection<object> selectedPDs);
    }
}
