using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UIModel.Replies;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Summaries;
using Interfaces.Programming;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Messages.RemotePDs;
using OnlineSOs.Replies.RemotePDs;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using OnlineErrorManager;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.Entities.CLIQ;
using Types.General;
using UIModel.EntityRanges;
using UIModel.Systems.Summaries;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The remote programming devices of a system on the remote PDs service. Programming one
    /// answers with commands for the device, run before the result is read.
    /// </summary>
    public class RemotePDsOnlineDispatcher : OnlineDispatcherBase<IRemotePDsServiceContract>, IRemotePDsTransceiverDispatcher
    {
        public RemotePDsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public RemotePDsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, IRemotePDsServiceContract client) : base(classFactory, client, f => f.CreateRemotePDsService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
            MulticommandClient = new LazyMulticommandResultsClient(() => new ServiceClientFactory(ClassFactory.Managers.ServiceContractEndpointManager()).CreateBusinessMulticommandService());
        }

        public IRemotePDsSummaryByType GetRemotePDsSummaryByType(int idInstallation, int idSystem)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetRemotePDsSummaryByType(new GetRemotePDsSummaryByTypeServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem });
                return (IRemotePDsSummaryByType)new RemotePDsSummaryByType { WallPD = reply.WallPDs, MobilePD = reply.MobilePDs };
            }, null, JobType.DispatcherGetRemotePDsSummaryByType);
        }

        public IRemotePDsRangeInformation GetRemotePDsRangeByType(int idInstallation, int idSystem, RemotePDType remotePDType, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetRemotePDsRangeByType(new GetRemotePDsRangeByTypeServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    RemotePDType = RemotePDSOConversions.RemotePDTypeToRemotePDSOType(remotePDType),
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new RemotePDsRangeInformation
                {
                    RemotePDType = RemotePDSOConversions.RemotePDSOTypeToRemotePDType(reply.RemotePDType),
                    TotalRemotePDs = reply.TotalRemotePDs,
                    RangeFrom = reply.RangeFrom,
                    RangeTo = reply.RangeTo
                };
                reply.RemotePDs?.ForEach(r => range.RemotePDs.Add(RemotePDSOConversions.RemotePDSOToRemotePD(r)));
                return (IRemotePDsRangeInformation)range;
            }, null, JobType.DispatcherGetRemotePDsRangeByType);
        }

        /// <summary>
        /// An unknown id gives null.
        /// </summary>
        public IRemotePD GetRemotePDByID(int idInstallation, int idSystem, int idRemotePD)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var remotePDSO = Client.GetRemotePDByID(new GetRemotePDByIDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem, IDRemotePD = idRemotePD });
                return remotePDSO == null ? null : RemotePDSOConversions.RemotePDSOToRemotePD(remotePDSO);
            }, null, JobType.DispatcherGetRemotePDByID);
        }

        public Task<IRemotePD> CreateRemotePDAsync(int idInstallation, int idSystem, RemotePDType type)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => RemotePDSOConversions.RemotePDSOToRemotePD(Client.CreateRemotePD(new OnlineSOs.Messages.AAKeys.CreateRemotePDServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RemotePDType = RemotePDSOConversions.RemotePDTypeToRemotePDSOType(type)
            })), null, JobType.DispatcherCreateRemotePDAsync));
        }

        /// <summary>
        /// Gives the count the server created.
        /// </summary>
        public Task<int> CreateRemotePDRangeAsync(int idInstallation, int idSystem, RemotePDType type, int quantity)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.CreateRemotePDsRange(new CreateRemotePDsRangeServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RemotePDType = RemotePDSOConversions.RemotePDTypeToRemotePDSOType(type),
                HowManyRemotePDs = quantity
            }), 0, JobType.DispatcherCreateRemotePDAsync));
        }

        public Task DeleteRemotePDAsync(int idInstallation, int idSystem, int idRemotePD)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.DeleteRemotePD(new OnlineSOs.Messages.Cylinders.DeleteRemotePDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem, IDRemotePD = idRemotePD });
                return true;
            }, false, JobType.DispatcherDeleteRemotePDAsync));
        }

        public Task<int> SetRemotePDField(int idInstallation, int idSystem, int idRemotePD, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.SetRemotePDField(new SetRemotePDFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDRemotePD = idRemotePD,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientRemotePDsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientRemotePDsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetRemotePDFieldAsync));
        }

        /// <summary>
        /// The ids and markings of the devices waiting to be programmed; no answer gives none.
        /// </summary>
        public Task<Dictionary<int, string>> GetRemotePDsToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.GetRemotePDToProgram(new GetElementsToProgramServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                OrderExternalId = orderExternalId
            })?.RemotePDsToProgram ?? new Dictionary<int, string>(), new Dictionary<int, string>()));
        }

        public Dictionary<int, string> GetRemotePDsRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() => Client.GetRemotePDsRangeBySystem(new GetRemotePDsRangeBySystemServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RangeFrom = rangeFrom,
                RangeTo = rangeTo
            })?.RemotePDsToProgram ?? new Dictionary<int, string>(), new Dictionary<int, string>());
        }

        /// <summary>
        /// Runs the device's commands, then reads the programmed device from the last reply.
        /// </summary>
        public Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(int idInstallation, int idSystem, int idRemotePD, Option<string> marking, bool reprogramRemotePD)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = ProcessMulticommandServerReply(Client.ProgramRemotePD(new ProgramRemotePDServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    IDRemotePD = idRemotePD,
                    Marking = marking,
                    ReprogramRemotePD = reprogramRemotePD
                }));
                // No exception stands for a failed programming: the result is the server's error code.
                if (reply.ResultCode != 0)
                    ErrorCodesToExceptionsGenerator.ErrorCodeToException(reply.ResultCode);
                var programmed = MulticommandDataSerializer.DeserializeMulticommandData<ProgramRemotePDServerReply>(reply.Data);
                return (IRemotePDProgrammingResult)new RemotePDProgrammingResult { RemotePD = RemotePDSOConversions.RemotePDSOToRemotePD(programmed.RemotePD) };
            }, null));
        }

        /// <summary>
        /// Nothing is loaded in the background here, so there is nothing to stop.
        /// </summary>
        public void CancelLoad()
        {
        }

        public Task<IEntityList<IRemotePD>> GetAllRemotePDsByIDSystemAsync(int idInstallation, int idSystem) => throw Missing("GetAllRemotePDsByIDSystem");

        public Task UpdateRemotePDAsync(IRemotePD remotePD) => throw Missing("UpdateRemotePD");

        public Task DeleteRemotePDsBySystemAsync(int idInstallation, int idSystem) => throw Missing("DeleteRemotePDsBySystem");

        private static NotSupportedException Missing(string operation) =>
            new NotSupportedException("The remote PDs service offers no operation " + operation + ".");
    }
}
