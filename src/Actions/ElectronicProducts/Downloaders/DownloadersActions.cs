using System.Threading.Tasks;
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.GetFieldResults;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.UI.ElectronicProducts.Downloaders;
using Messages.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using ParametersManager.Parameters.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts.Downloader;
using Types.Entities.ElectronicProducts;
using Types.General;
using Types.Views;
using UIModel.ElectronicProducts;

namespace Actions.ElectronicProducts.Downloaders
{
    public class DownloadersActions : ElectronicProductActionsBase, IDownloadersActions
    {
        public DownloadersActions(IClassFactory classFactory, IProgramDependentStrings programDependentStrings) : base(classFactory, programDependentStrings)
        {
        }

        private IDownloadersService DownloadersService => GetService<IDownloadersService>();

        public void SetDownloaderField(IDownloader downloader, int idInstallation, int idDownloader, int idField, object oldValue, object newValue)
        {
            SetField(() => DownloadersService.SetDownloaderField(idDownloader, downloader.RecordVersion, idField, oldValue, newValue),
                v => downloader.RecordVersion = v,
                () => MessageManager.Send(new DownloaderChangedMessage(downloader)),
                () => MessageManager.Send(new DownloaderFieldCancelUpdateMessage(idField, oldValue, downloader)),
                () => Utils.HandlerConflicts.HandleDownloadersEditConflict(DownloadersService.GetDownloaderByID(idDownloader), downloader, idInstallation, idDownloader, idField, newValue));
        }

        public void ShowNewDownloaderCard()
        {
            ShowFrame(new ShowDownloaderCardParameter(ClassFactory, UIBehaviour.Create, FrameType.DownloadersList), FrameType.SimpleNewDownloaderCard);
        }

        public void CloneSelectedDownloader(IDownloaderListItems list, IDownloaderListItem downloaderListItem)
        {
            ShowFrame(new ShowDownloaderCardParameter(ClassFactory, list, downloaderListItem, UIBehaviour.Add, FrameType.DownloadersList), FrameType.SimpleNewDownloaderCard);
        }

        public void ShowDownloaderCard(IDownloader downloader, UIBehaviour behaviour, FrameType showFromFrameType)
        {
            ShowFrame(new ShowDownloaderCardParameter(downloader, behaviour, showFromFrameType), FrameType.SimpleDownloaderCard);
        }

        public async Task CreateDownloaderAsync(IDownloader downloader, byte[] binaryData)
        {
            var created = await DownloadersService.CreateDownloaderAsync(new NewElectronicProductInformation
            {
                Name = downloader.Name,
                VersionMajor = downloader.Version?.Major ?? 0,
                VersionMinor = downloader.Version?.Minor ?? 0,
                VersionStamp = downloader.Version?.Stamp ?? 0,
                Filename = downloader.Filename,
                BinaryData = binaryData,
                Active = downloader.Active,
                Notes = downloader.Notes,
            });

            MessageManager.Send(new DownloaderCreatedMessage(created));
            CloseFrame(FrameType.SimpleNewDownloaderCard);
        }

        public async Task UpdateDownloaderAndCloseCard(IDownloader downloader)
        {
            await DownloadersService.UpdateDownloaderAsync(downloader);
            MessageManager.Send(new DownloaderChangedMessage(downloader));
            CloseFrame(FrameType.SimpleDownloaderCard);
        }

        public void SelectDownloaderForCLIQPreparation() => SelectDownloaderForElectronicProduct(DownloaderType.Unknown);

        public void LaunchDownloaderSelection(IDownloader downloader) => SelectDownloaderForElectronicProduct(downloader?.DownloaderType ?? DownloaderType.Unknown);

        public void SelectDownloaderForElectronicProduct(DownloaderType downoaderType)
        {
            OpenView(new DownloaderSelectionCardParameter(downoaderType), ViewType.DownloaderSelectionCard);
        }

        public IGetDownloaderFieldResult GetDownloaderField(int idInstallation, int idDownloader, int idField)
        {
            var downloader = DownloadersService.GetDownloaderByID(idDownloader);
            object value;

            switch ((IDFieldDownloader)idField)
            {
                case IDFieldDownloader.Name: value = downloader.Name; break;
                case IDFieldDownloader.Filename: value = downloader.Filename; break;
                default: value = null; break;
            }

            return new DownloaderFieldResult { IDInstallation = idInstallation, IDDownloader = idDownloader, IDField = idField, Value = value };
        }

        private class DownloaderFieldResult : IGetDownloaderFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDDownloader { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
