using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.Firmwares;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using ParametersManager.Parameters.ElectronicProducts.Firmware;
using Types.Views;

namespace Actions.ElectronicProducts.Firmwares
{
    /// <summary>
    /// The firmware list: deleting, cloning and enabling or disabling the selected firmwares.
    /// </summary>
    public class FirmwareListActions : ElectronicProductActionsBase, IFirmwareListActions
    {
        public FirmwareListActions(IClassFactory classFactory) : base(classFactory, null)
        {
        }

        private IFirmwaresService FirmwaresService => GetService<IFirmwaresService>();

        public async Task DeleteSelectedFirmwaresAsync(IFirmwareListItem selectedFirmwares)
        {
            await FirmwaresService.DeleteFirmwareAsync(selectedFirmwares.ID);
            MessageManager.Send(new FirmwareDeletedMessage(selectedFirmwares));
        }

        /// <summary>
        /// The new firmware card opens filled from the selected firmware.
        /// </summary>
        public Task CloneSelectedFirmware(IFirmwareListItems list, IFirmwareListItem firmwareListItem)
        {
            ShowFrame(new ShowFirmwareCardParameter(ClassFactory, list, firmwareListItem, FrameType.FirmwaresList), FrameType.SimpleNewASIC2FirmwareCard);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Each selected firmware turns from active to inactive or back.
        /// </summary>
        public async Task EnableDisableFirmwareAsync(IFirmwareListItems list, ObservableCollection<object> selectedFirmwares)
        {
            foreach (IFirmwareListItem item in selectedFirmwares.OfType<IFirmwareListItem>().ToList())
            {
                var firmware = FirmwaresService.GetFirmwareByID(item.ID);
                firmware.Active = !firmware.Active;
                await FirmwaresService.UpdateFirmwareAsync(firmware);
                MessageManager.Send(new FirmwareChangedMessage(firmware));
            }
        }
    }
}
