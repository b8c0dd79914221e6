using Commands.CmdParameters.Lists.DownloaderList;
using Commands.DownloaderList;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts;
using Types.General;

namespace ViewModels.ElectronicProducts.DownloaderCard
{
    /// <summary>
    /// The downloader card, opened with the parameter its action leaves: a downloader of the list
    /// is edited and saved, and its card closes; a new downloader, or one cloned from the
    /// downloader selected, takes the file it is read from and is created.
    /// </summary>
    public class VMDownloaderCard : VMBinaryCard
    {
        public VMDownloaderCard(IClassFactory classFactory)
        {
            ShowDownloaderCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowDownloaderCardParameter>();
            bool isNew = parameter.Behaviour == UIBehaviour.Create || parameter.Behaviour == UIBehaviour.Add;
            IDownloader downloader = parameter.Downloader;
            if (parameter.CurrentItem?.Item is IDownloader source)
            {
                downloader = source.Clone();
                downloader.ID = 0;
            }

            CmdParamsUpdateOrCreateDownloader = new CmdParamsUpdateOrCreateDownloader
            {
                Downloader = downloader,
                List = parameter.List,
                CurrentDownloaderListItem = parameter.CurrentItem,
                Mode = isNew ? UIBehaviour.Create : UIBehaviour.Edit
            };
            CmdUpdateOrCreateDownloader = classFactory.Commands.ResolveCommand<CmdUpdateOrCreateDownloader>();
        }

        public IDownloader Downloader => CmdParamsUpdateOrCreateDownloader.Downloader;

        public CmdUpdateOrCreateDownloader CmdUpdateOrCreateDownloader { get; }

        public CmdParamsUpdateOrCreateDownloader CmdParamsUpdateOrCreateDownloader { get; }

        protected override void TakeFile(string fileName, byte[] binaryData)
        {
            CmdParamsUpdateOrCreateDownloader.BinaryData = binaryData;
            Downloader.Filename = fileName;
        }
    }
}
