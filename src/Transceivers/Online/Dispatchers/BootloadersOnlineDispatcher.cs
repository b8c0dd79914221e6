using System.Threading.Tasks;
using CustomExceptions.Entities.Bootloaders;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.PDCommandProcessor;
using Interfaces.Services.Replies;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Bootloaders;
using OnlineSOs.Messages.Downloaders;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.GetSetFieldValueEncodersDecoders;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.Entities.ElectronicProducts;
using Types.General;
using UIModel.ElectronicProducts.Summaries;
using UIModel.EntityRanges;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Bootloaders on the administrator bootloaders service; one bootloader by its id on the
    /// business bootloaders service. Creating and deleting answer with commands for the key, whose
    /// results go back to the administrator multicommand service.
    /// </summary>
    public class BootloadersOnlineDispatcher : OnlineDispatcherBase<IAdministratorBootloadersServiceContract>, IBootloadersTransceiverDispatcher
    {
        private IBootloadersServiceContract _bootloadersClient;

        public BootloadersOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null, null, null)
        {
        }

        /// <param name="client">The services to call; null builds each from the endpoint manager on first use.</param>
        public BootloadersOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IAdministratorBootloadersServiceContract client,
            IBootloadersServiceContract bootloadersClient, IMulticommandResultsServiceClient multicommandClient) : base(classFactory, client, f => f.CreateAdministratorBootloadersService())
        {
            _bootloadersClient = bootloadersClient;
            MulticommandProcessor = clientMulticommandProcessor;
            MulticommandClient = multicommandClient ?? new LazyMulticommandResultsClient(() => Factory.CreateAdministratorMulticommandService());
        }

        private IBootloadersServiceContract BootloadersClient => _bootloadersClient ?? (_bootloadersClient = Factory.CreateBootloadersService());

        public IBootloadersSummaryByType GetBootloadersSummaryByType()
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetBootloadersSummaryByType(new GetBootloadersSummaryByTypeServerMessage { AccessToken = GetAccessToken() });
                return (IBootloadersSummaryByType)new BootloadersSummaryByType { WallPD = reply.WallPDs, MobilePD = reply.MobilePDs };
            }, null, JobType.DispatcherGetBootloadersSummaryByType);
        }

        public IBootloadersRangeInformation GetBootloadersRangeByType(BootloaderType bootloaderType, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetBootloadersRangeByType(new OnlineSOs.Messages.Firmwares.GetBootloadersRangeByTypeServerMessage
                {
                    AccessToken = GetAccessToken(),
                    BootloaderType = BootloaderSOConversions.BootloaderTypeToBootloaderSOType(bootloaderType),
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new BootloadersRangeInformation
                {
                    BootloaderType = BootloaderSOConversions.BootloaderSOTypeToBootloaderType(reply.BootloaderType),
                    TotalBootloaders = reply.TotalBootloaders,
                    RangeFrom = reply.RangeFrom,
                    RangeTo = reply.RangeTo
                };
                reply.Bootloaders?.ForEach(b => range.Bootloaders.Add(BootloaderSOConversions.BootloaderSOToBootloader(b)));
                return (IBootloadersRangeInformation)range;
            }, null, JobType.DispatcherGetBootloadersRangeByType);
        }

        /// <summary>
        /// An unknown id gives null.
        /// </summary>
        public IBootloader GetBootloaderByID(int idBootloader)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var bootloaderSO = BootloadersClient.GetBootloaderByID(new GetBootloaderByIDServerMessage { AccessToken = GetAccessToken(), idBootloader = idBootloader });
                return bootloaderSO == null ? null : BootloaderSOConversions.BootloaderSOToBootloader(bootloaderSO);
            }, null, JobType.DispatcherGetBootloaderByID);
        }

        /// <summary>
        /// The new bootloader is the one the server gives back once the key's commands have run.
        /// </summary>
        public Task<IBootloader> CreateBootloaderAsync(INewBootloaderInformation newBootloaderInformation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.CreateBootloader(new CreateBootloaderServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    BootloaderType = BootloaderSOConversions.BootloaderTypeToBootloaderSOType(newBootloaderInformation.BootloaderType),
                    Name = newBootloaderInformation.Name,
                    MajorVersion = newBootloaderInformation.VersionMajor,
                    MinorVersion = newBootloaderInformation.VersionMinor,
                    VersionStamp = newBootloaderInformation.VersionStamp,
                    Filename = newBootloaderInformation.Filename,
                    BinaryData = newBootloaderInformation.BinaryData,
                    Active = newBootloaderInformation.Active,
                    Notes = newBootloaderInformation.Notes
                })), () => new BootloadersNotCreatedException());
                return BootloaderSOConversions.BootloaderSOToBootloader(MulticommandDataSerializer.DeserializeMulticommandData<BootloaderSO>(reply.Data));
            }, null, JobType.DispatcherCreateBootloaderAsync));
        }

        public Task DeleteBootloaderAsync(int idBootloader)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.DeleteBootloader(new DeleteBootloaderServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDBootloader = idBootloader
                })), () => new BootloadersNotDeletedException());
                return true;
            }, false, JobType.DispatcherDeleteBootloaderAsync));
        }

        public Task<IEntityView<IBootloader>> GetElectronicProductAssignableBootloadersAsync(AACompanyCode aaCompanyCode, BootloaderType bootloaderType)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetElectronicProductAssignableBootloaders(new GetElectronicProductAssignableBootloadersServerMessage
                {
                    AccessToken = GetAccessToken(),
                    AACompany = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(aaCompanyCode),
                    BootloaderType = BootloaderSOConversions.BootloaderTypeToBootloaderSOType(bootloaderType)
                });
                var list = ClassFactory.Entities.GenerateEntityList<IBootloader>();
                reply.AssignableBootloaders?.ForEach(b => list.Add(BootloaderSOConversions.BootloaderSOToBootloader(b)));
                return ClassFactory.Entities.GenerateEntityView(list);
            }, null, JobType.DispatcherGetElectronicProductAssignableBootloadersAsync));
        }

        /// <summary>
        /// The values travel in the bootloader fields' wire text.
        /// </summary>
        public int SetBootloaderField(int idBootloader, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetBootloaderField(new SetBootloaderFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDBootloader = idBootloader,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ServerBootloadersGetSetFieldValueEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ServerBootloadersGetSetFieldValueEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetBootloaderField);
        }
    }
}
