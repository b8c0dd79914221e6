using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Downloaders;
using UIModel.Lists;

namespace UIModel.ElectronicProducts.Downloaders
{
    /// <summary>
    /// Flat list of downloaders to choose from: each added downloader gets its own row, without header rows.
    /// </summary>
    public class DownloaderSelectionListItems : SelectionListItems<IDownloaderListItem>, IDownloaderSelectionListItems
    {
        private readonly IClassFactory _ClassFactory;

        public DownloaderSelectionListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public void AddDownloader(IDownloader downloader)
        {
            Data.Add(new DownloaderListItem(_ClassFactory, downloader));
        }
    }
}
