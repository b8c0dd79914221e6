using System;
using System.Threading.Tasks;
using CustomExceptions.Entities.Downloaders;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.EntityRanges;
using Interfaces.PDCommandProcessor;
using Interfaces.Services.Replies;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Downloaders;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.Entities.ElectronicProducts;
using Types.General;
using UIModel.EntityRanges;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Downloaders on the administrator downloaders service; one downloader by its id on the
    /// business downloaders service. Creating and deleting answer with commands for the key, whose
    /// results go back to the administrator multicommand service.
    /// </summary>
    public class DownloadersOnlineDispatcher : OnlineDispatcherBase<IAdministratorDownloadersServiceContract>, IDownloadersTransceiverDispatcher
    {
        private IDownloadersServiceContract _downloadersClient;

        public DownloadersOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null, null, null)
        {
        }

        /// <param name="client">The services to call; null builds each from the endpoint manager on first use.</param>
        public DownloadersOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IAdministratorDownloadersServiceContract client,
            IDownloadersServiceContract downloadersClient, IMulticommandResultsServiceClient multicommandClient) : base(classFactory, client, f => f.CreateAdministratorDownloadersService())
        {
            _downloadersClient = downloadersClient;
            MulticommandProcessor = clientMulticommandProcessor;
            MulticommandClient = multicommandClient ?? new LazyMulticommandResultsClient(() => Factory.CreateAdministratorMulticommandService());
        }

        private IDownloadersServiceContract DownloadersClient => _downloadersClient ?? (_downloadersClient = Factory.CreateDownloadersService());

        public IDownloadersRangeInformation GetDownloadersRange(int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetDownloadersRange(new GetDownloadersRangeServerMessage { AccessToken = GetAccessToken(), RangeFrom = rangeFrom, RangeTo = rangeTo });
                var range = new DownloadersRangeInformation { TotalDownloaders = reply.TotalDownloaders, RangeFrom = reply.RangeFrom, RangeTo = reply.RangeTo };
                reply.Downloaders?.ForEach(d => range.Downloaders.Add(DownloaderSOConversions.DownloaderSOToDownloader(d)));
                return (IDownloadersRangeInformation)range;
            }, null, JobType.DispatcherGetDownloadersRange);
        }

        /// <summary>
        /// An unknown id gives null.
        /// </summary>
        public IDownloader GetDownloaderByID(int idDownloader)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var downloaderSO = DownloadersClient.GetDownloaderByID(new GetDownloaderByIDServerMessage { AccessToken = GetAccessToken(), idDownloader = idDownloader });
                return downloaderSO == null ? null : DownloaderSOConversions.DownloaderSOToDownloader(downloaderSO);
            }, null, JobType.DispatcherGetDownloaderByID);
        }

        public int SetDownloaderField(int idDownloader, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetDownloaderField(new SetDownloaderFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDDownloader = idDownloader,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientDownloadersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientDownloadersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetDownloaderField);
        }

        /// <summary>
        /// The new downloader is the one the server gives back once the key's commands have run.
        /// </summary>
        public Task<IDownloader> CreateDownloaderAsync(INewDownloaderInformation newDownloaderInformation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.CreateDownloader(new CreateDownloaderServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    Name = newDownloaderInformation.Name,
                    MajorVersion = newDownloaderInformation.VersionMajor,
                    MinorVersion = newDownloaderInformation.VersionMinor,
                    VersionStamp = newDownloaderInformation.VersionStamp,
                    Filename = newDownloaderInformation.Filename,
                    BinaryData = newDownloaderInformation.BinaryData,
                    Active = newDownloaderInformation.Active,
                    Notes = newDownloaderInformation.Notes
                })), () => new DownloadersNotCreatedException());
                return DownloaderSOConversions.DownloaderSOToDownloader(MulticommandDataSerializer.DeserializeMulticommandData<DownloaderSO>(reply.Data));
            }, null, JobType.DispatcherCreateDownloaderAsync));
        }

        public Task<IEntityView<IDownloader>> GetElectronicProductAssignableDownloadersAsync(AACompanyCode aaCompanyCode)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetElectronicProductAssignableDownloaders(new GetElectronicProductAssignableDownloadersServerMessage
                {
                    AccessToken = GetAccessToken(),
                    AACompany = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(aaCompanyCode)
                });
                var list = ClassFactory.Entities.GenerateEntityList<IDownloader>();
                reply.AssignableDownloaders?.ForEach(d => list.Add(DownloaderSOConversions.DownloaderSOToDownloader(d)));
                return ClassFactory.Entities.GenerateEntityView(list);
            }, null, JobType.DispatcherGetElectronicProductAssignableDownloadersAsync));
        }

        public Task DeleteDownloaderAsync(int idDownloader)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.DeleteDownloader(new DeleteDownloaderServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDDownloader = idDownloader
                })), () => new DownloadersNotDeletedException());
                return true;
            }, false, JobType.DispatcherDeleteDownloaderAsync));
        }

        public Task<int> CountDownloadersByTypeAsync(DownloaderType type, AACompanyCode aaCompanyCode) => throw Missing("CountDownloadersByType");

        /// <summary>
        /// No operation updates a whole downloader: the name, the notes and the active flag changed
        /// since the downloader was stored are set one by one through the field operation, each
        /// under the record version the one before gave. A change that no field takes (the file
        /// name) is refused before anything is sent.
        /// </summary>
        public Task UpdateDownloaderAsync(IDownloader downloader)
        {
            return Task.Run(() =>
            {
                IDownloader stored = GetDownloaderByID(downloader.ID);
                if (stored.Filename != downloader.Filename)
                {
                    throw Missing("UpdateDownloader");
                }

                int recordVersion = downloader.RecordVersion;
                recordVersion = SetChangedField(downloader.ID, recordVersion, IDFieldDownloader.Name, stored.Name, downloader.Name);
                recordVersion = SetChangedField(downloader.ID, recordVersion, IDFieldDownloader.Notes, stored.Notes, downloader.Notes);
                recordVersion = SetChangedField(downloader.ID, recordVersion, IDFieldDownloader.Active, stored.Active, downloader.Active);
                downloader.RecordVersion = recordVersion;
            });
        }

        private int SetChangedField(int idDownloader, int recordVersion, IDFieldDownloader idField, object oldValue, object newValue) =>
            Equals(oldValue, newValue) ? recordVersion : SetDownloaderField(idDownloader, recordVersion, (int)idField, oldValue, newValue);

        public Task CreateElectronicProductBinaryDataAsync(IDownloader downloader) => throw Missing("CreateElectronicProductBinaryData");

        public Task UpdateElectronicProductBinaryDataAsync(IDownloader downloader) => throw Missing("UpdateElectronicProductBinaryData");

        public Task<int> GetLastMinorVersionByMajorVersionAsync(IDownloader downloader) => throw Missing("GetLastMinorVersionByMajorVersion");

        private static NotSupportedException Missing(string operation) =>
            new NotSupportedException("The downloaders services offer no operation " + operation + ".");
    }
}
