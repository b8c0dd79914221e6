/*
 * Carries the selected IFirmware with a FirmwareType value, both set by the constructor and
 * settable afterwards.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.ElectronicProducts.Firmwares;

namespace MessagesManager.Messages.ElectronicProducts.Firmwares
{
    public class FirmwareWasSelectedMessage : IMessageBase
    {
        private IFirmware _Item;
        /// <summary>
        /// Passed in separately as realFirmwareType; nothing here derives it from the item, so the
        /// two can disagree.
        /// </summary>
        private FirmwareType _FirmwareType;

        public IFirmware Item { get => _Item; set => _Item = value; }
        public FirmwareType FirmwareType { get => _FirmwareType; set => _FirmwareType = value; }

        public FirmwareWasSelectedMessage(IFirmware item, FirmwareType realFirmwareType)
        {
            _Item = item;
            _FirmwareType = realFirmwareType;
        }
    }
}
