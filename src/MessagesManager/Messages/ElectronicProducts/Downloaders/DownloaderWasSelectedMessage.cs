/*
 * Carries the selected IDownloader, stored by the constructor and replaceable through the settable
 * Item property, with no null check.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Downloaders
{
    public class DownloaderWasSelectedMessage : IMessageBase
    {
        private IDownloader _Item;

        public IDownloader Item { get => _Item; set => _Item = value; }

        public DownloaderWasSelectedMessage(IDownloader item)
        {
            _Item = item;
        }
    }
}
