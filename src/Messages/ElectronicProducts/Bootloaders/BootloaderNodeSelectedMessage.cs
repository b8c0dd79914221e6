/*
 * Carries the bootloader list item that was selected. The item is fixed at construction and
 * exposed read-only, so every receiver sees the same reference.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Bootloaders
{
    public class BootloaderNodeSelectedMessage : IMessageBase
    {
        private IBootloaderListItemMultiLevel _ItemMultiLevel;

        public BootloaderNodeSelectedMessage(IBootloaderListItemMultiLevel item)
        {
            _ItemMultiLevel = item;
        }

        #region public properties

        public IBootloaderListItemMultiLevel ItemMultiLevel
        {
            get { return _ItemMultiLevel; }
        }

        #endregion
    }
}
