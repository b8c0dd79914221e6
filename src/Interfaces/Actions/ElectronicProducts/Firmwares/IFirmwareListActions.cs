/*
 * Declares awaitable list-level firmware actions: deleting, cloning, and toggling enabled state
 * for a selection passed as an ObservableCollection of object.
 */
using Interfaces.UI.ElectronicProducts.Firmwares;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Interfaces.Actions.ElectronicProducts.Firmwares
{
    public interface IFirmwareListActions
    {
        Task DeleteSelectedFirmwaresAsync(IFirmwareListItem selectedFirmwares);
        Task CloneSelectedFirmware(IFirmwareListItems list, IFirmwareListItem firmwareListItem);
        Task EnableDisableFirmwareAsync(IFirmwareListItems list, ObservableCollection<object> selectedFirmwares);
    }
}
