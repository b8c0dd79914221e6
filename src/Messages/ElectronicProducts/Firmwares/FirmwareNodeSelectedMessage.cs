/*
 * Carries the firmware list item that was selected. The item is set once in the constructor and
 * exposed read-only.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Firmwares
{
    public class FirmwareNodeSelectedMessage : IMessageBase
    {
        private IFirmwareListItemMultiLevel _ItemMultiLevel;

        public FirmwareNodeSelectedMessage(IFirmwareListItemMultiLevel item)
        {
            _ItemMultiLevel = item;
        }

        #region public properties

        public IFirmwareListItemMultiLevel ItemMultiLevel
        {
            get { return _ItemMultiLevel; }
        }

        #endregion
    }
}
