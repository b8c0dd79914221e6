/*
 * Announces a newly created IFirmware by carrying its reference. The reference is fixed in the
 * constructor and readable only through Firmware.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Firmwares
{
    public class FirmwareCreatedMessage : IMessageBase
    {
        private IFirmware _Firmware;

        public FirmwareCreatedMessage(IFirmware firmware)
        {
            _Firmware = firmware;
        }

        #region public properties

        public IFirmware Firmware
        {
            get { return _Firmware; }
        }

        #endregion
    }
}
