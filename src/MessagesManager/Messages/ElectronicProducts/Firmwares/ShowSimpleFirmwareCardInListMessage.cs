/*
 * Pairs an IFirmware with a UIBehaviour mode; both come from the constructor, stay settable
 * afterwards, and the constructor validates neither.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.ElectronicProducts.Firmwares
{
    public class ShowSimpleFirmwareCardInListMessage : IMessageBase
    {
        private IFirmware _Firmware;
        private UIBehaviour _Mode;

        public IFirmware Firmware { get => _Firmware; set => _Firmware = value; }
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }

        public ShowSimpleFirmwareCardInListMessage(IFirmware firmware, UIBehaviour mode)
        {
            _Firmware = firmware;
            _Mode = mode;
        }
    }
}
