/*
 * Declares downloader card and entity operations. These read and write fields by installation,
 * downloader and field ids, and open new or cloned cards. They also create a downloader from
 * binary data, update and close its card, and select a downloader for an electronic product or for
 * CLIQ preparation.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.GetFieldResults;
using Types.Entities.ElectronicProducts;
using Types.General;
using Types.Views;
using System.Threading.Tasks;

namespace Interfaces.Actions.ElectronicProducts.Downloaders
{
    public interface IDownloadersActions
    {
        void SetDownloaderField(IDownloader downloader, int idInstallation, int idDownloader, int idField, object oldValue, object newValue);
        void ShowNewDownloaderCard();

        /// <summary>
        /// The new downloader card opens filled from the selected downloader.
        /// </summary>
        void CloneSelectedDownloader(Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItems list, Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItem downloaderListItem);
        Task CreateDownloaderAsync(IDownloader downloader, byte[] binaryData);
        void SelectDownloaderForCLIQPreparation();
        /// <summary>
        /// Takes the FrameType the card is shown from, alongside the UIBehaviour.
        /// </summary>
        void ShowDownloaderCard(IDownloader downloader, UIBehaviour behaviour, FrameType showFromFrameType);
        Task UpdateDownloaderAndCloseCard(IDownloader downloader);
        void LaunchDownloaderSelection(IDownloader downloader);
        /// <summary>
        /// The parameter is spelled downoaderType, so callers using named arguments must match that
        /// spelling.
        /// </summary>
        void SelectDownloaderForElectronicProduct(DownloaderType downoaderType);
        IGetDownloaderFieldResult GetDownloaderField(int idInstallation, int idDownloader, int idField);
    }
}
