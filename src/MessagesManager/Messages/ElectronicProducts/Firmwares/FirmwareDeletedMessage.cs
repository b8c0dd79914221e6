/*
 * Carries the deleted firmware as an IFirmwareListItem; the field's null initializer is
 * overwritten by the only constructor, which requires the item.
 */
using Interfaces.Managers;
using Interfaces.UI.ElectronicProducts.Firmwares;

namespace MessagesManager.Messages.ElectronicProducts.Firmwares
{
    public class FirmwareDeletedMessage : IMessageBase
    {
        private IFirmwareListItem _Firmware = null;
        public FirmwareDeletedMessage(IFirmwareListItem firmware)
        {
            this._Firmware = firmware;
        }

        public IFirmwareListItem Firmware { get => _Firmware; set => _Firmware = value; }
    }
}
