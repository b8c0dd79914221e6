using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using ParametersManager.Parameters.ElectronicProducts.Downloader;
using Types.Entities.ElectronicProducts;
using Types.Views;

namespace ViewModels.ElectronicProducts.DownloaderCard
{
    /// <summary>
    /// View model of the card that selects a downloader: it lists the downloaders a product may be
    /// given (the service reads them for the company, of every type), and hands the one chosen
    /// back.
    /// </summary>
    public class VMDownloaderSelectionCard : VMSelectionCard<IDownloaderListItem, IDownloader>
    {
        public VMDownloaderSelectionCard(IClassFactory classFactory) : base(classFactory, ViewType.DownloaderSelectionCard, row => row.Item)
        {
            DownloaderType = classFactory.Managers.ParameterManager().GetParameter<DownloaderSelectionCardParameter>().DownloaderType;
            Downloaders = classFactory.UI.GenerateDownloaderSelectionListItems();
            Loading = LoadAsync(classFactory.Managers.ServiceManager().GetService<IDownloadersService>().GetElectronicProductAssignableDownloadersAsync(CompanyCode), Downloaders.AddDownloader);
        }

        public DownloaderType DownloaderType { get; }

        public IDownloaderSelectionListItems Downloaders { get; }

        protected override void HandBack(IMessageManager messages, IDownloader downloader) => messages.Send(new DownloaderWasSelectedMessage(downloader));
    }
}
