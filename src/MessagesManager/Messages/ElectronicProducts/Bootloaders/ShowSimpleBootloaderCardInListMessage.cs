/*
 * Pairs an IBootloader with a UIBehaviour mode; both come from the constructor, stay settable
 * afterwards, and the constructor validates neither.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.ElectronicProducts.Bootloaders
{
    public class ShowSimpleBootloaderCardInListMessage : IMessageBase
    {
        private IBootloader _Bootloader;
        private UIBehaviour _Mode;

        public IBootloader Bootloader { get => _Bootloader; set => _Bootloader = value; }
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }

        public ShowSimpleBootloaderCardInListMessage(IBootloader bootloader, UIBehaviour mode)
        {
            _Bootloader = bootloader;
            _Mode = mode;
        }
    }
}
