/*
 * Carries a changed IDownloader with an optional UIBehaviour mode, using two constructors that
 * differ only in whether the mode is given.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.ElectronicProducts.Downloaders
{
    public class DownloaderChangedMessage : IMessageBase
    {
        private IDownloader _Item;
        private UIBehaviour _Mode;

        public IDownloader Item { get => _Item; set => _Item = value; }
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }

        public DownloaderChangedMessage(IDownloader item, UIBehaviour mode)
        {
            _Item = item;
            _Mode = mode;
        }
        /// <summary>
        /// Leaves Mode at the default value of UIBehaviour, so receivers cannot tell it from a mode
        /// passed explicitly with that same value.
        /// </summary>
        public DownloaderChangedMessage(IDownloader item)
        {
            _Item = item;            
        }
    }
}
