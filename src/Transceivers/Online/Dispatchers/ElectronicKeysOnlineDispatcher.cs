using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CustomExceptions.Entities.ElectronicKeys;
using UIModel.Replies;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using Interfaces.Programming;
using Interfaces.Services.ApplicationContext;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Messages.AAKeys;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Replies.ElectronicKeys;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using Types.Programming;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// Electronic key calls on the electronic keys service, run by the shared job runner; the
    /// grouped page goes through the grouped elements dispatcher. Programming answers with the
    /// key's commands, run before the result code is checked.
    /// </summary>
    public class ElectronicKeysOnlineDispatcher : OnlineDispatcherBase<IElectronicKeysServiceContract>, IElectronicKeysTransceiverDispatcher
    {
        private readonly WebJobRunner _runner;
        private readonly GroupedElementsDispatcher _groupedElementsDispatcher;

        public ElectronicKeysOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner, GroupedElementsDispatcher groupedElementsDispatcher)
            : this(classFactory, clientMulticommandProcessor, runner, groupedElementsDispatcher, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public ElectronicKeysOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner, GroupedElementsDispatcher groupedElementsDispatcher, IElectronicKeysServiceContract client)
            : base(classFactory, client, f => f.CreateElectronicKeysService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
            _runner = runner;
            _groupedElementsDispatcher = groupedElementsDispatcher;
        }

        private GetKeyRangeBySystemServerMessage RangeMessage(KeysArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system)
        {
            return new GetKeyRangeBySystemServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = system.Ref_IDInstallation,
                IDSystem = system.ID,
                PageIndex = pageIndex,
                PageSize = pageSize,
                Arrangement = arrangement
            };
        }

        /// <summary>
        /// Every call here waits for its reply, so there is no load in progress to cancel.
        /// </summary>
        public void CancelLoad()
        {
        }

        public RangeInformation<IElectronicKey> GetElectronicKeysRangeBySystem(KeysArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetElectronicKeysRangeBySystem(RangeMessage(arrangement, pageIndex, pageSize, system));
                return new RangeInformation<IElectronicKey>
                {
                    Elements = reply.Elements.Select(k => ElectronicKeySOConversions.ElectronicKeySOToElectronicKey(k, system)).ToList(),
                    Total = reply.Total,
                    TotalFiltered = reply.TotalFiltered
                };
            }, new RangeInformation<IElectronicKey>(), JobType.DispatcherGetElectronicKeysRangeBySystem);
        }

        public RangeInformation<ElementsGrouping<IElectronicKey>> GetElectronicKeysGroupedRangeBySystem(KeysArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system)
        {
            return _groupedElementsDispatcher.GetGroupedRange(
                () => Client.GetElectronicKeysGroupedRangeBySystem(RangeMessage(arrangement, pageIndex, pageSize, system)),
                (ElectronicKeySO k) => ElectronicKeySOConversions.ElectronicKeySOToElectronicKey(k, system),
                JobType.DispatcherGetElectronicKeysRangeBySystem);
        }

        public IElectronicKey GetElectronicKeyByID(int idElectronicKey, ISystem system)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var keySO = Client.GetElectronicKeyByID(new GetElectronicKeyByIDServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    IDElectronicKey = idElectronicKey
                });
                return keySO == null ? null : ElectronicKeySOConversions.ElectronicKeySOToElectronicKey(keySO, system);
            }, null, JobType.DispatcherGetElectronicKeyByID);
        }

        public Task<int> SetElectronicKeyFieldAsync(int idInstallation, int idSystem, int idElectronicKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.SetElectronicKeyField(new SetElectronicKeyFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDElectronicKey = idElectronicKey,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientElectronicKeysGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientElectronicKeysGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetElectronicKeyFieldAsync));
        }

        public Task<IElectronicKey> CreateNewCLIQGOElectronicKeyAsync(ISystem system)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => ElectronicKeySOConversions.ElectronicKeySOToElectronicKey(
                Client.CreateCLIQGOElectronicKey(new CreateElectronicKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID
                }), system), null, JobType.DispatcherCreateNewCLIQGOElectronicKeyAsync));
        }

        public Task<IElectronicKey> CreateNewElectronicKeyAsync(int idGroup, ISystem system)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => ElectronicKeySOConversions.ElectronicKeySOToElectronicKey(
                Client.CreateElectronicKey(new CreateElectronicKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    IDGroup = idGroup
                }), system), null, JobType.DispatcherCreateNewElectronicKeyAsync));
        }

        public Task<int> CreateElectronicKeysRangeAsync(int idInstallation, int idSystem, int idGroup, int howManyElectronicKeys, bool isCliqConnect)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.CreateElectronicKeysRange(new CreateElectronicKeysRangeServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDGroup = idGroup,
                HowManyElectronicKeys = howManyElectronicKeys,
                IsCLIQConnect = isCliqConnect
            }), 0, JobType.DispatcherCreateElectronicKeysRangeAsync));
        }

        public Task DeleteElectronicKeyAsync(int idInstallation, int idSystem, int idElectronicKey)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() =>
            {
                Client.DeleteElectronicKey(new DeleteElectronicKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    IDElectronicKey = idElectronicKey
                });
                return true;
            }, false, JobType.DispatcherDeleteElectronicKeyAsync));
        }

        /// <summary>
        /// The reply of the last command carries the programmed key; a result other than 0 means
        /// the key was not programmed.
        /// </summary>
        public Task<IElectronicKeyProgrammingResult> ProgramElectronicKeyAsync(int idElectronicKey, Option<string> marking, bool reprogramKey, bool removeFullAccessForDynamicKeys, ISystem system)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh<IElectronicKeyProgrammingResult>(() =>
            {
                var reply = ProcessMulticommandServerReply(Client.ProgramElectronicKey(new ProgramElectronicKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    IDElectronicKey = idElectronicKey,
                    KeyMarking = marking,
                    SecondsUTCOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds,
                    IDComputer = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Computer.IDComputer,
                    ReprogramKey = reprogramKey,
                    RemoveFullAccessForDynamicKeys = removeFullAccessForDynamicKeys
                }));
                if (reply.ResultCode != 0)
                    throw new ElectronicKeyNotUpdatedException(system.Ref_IDInstallation, system.ID, idElectronicKey);
                var programmed = MulticommandDataSerializer.DeserializeMulticommandData<ProgramElectronicKeyServerReply>(reply.Data);
                return new ElectronicKeyProgrammingResult { ElectronicKey = ElectronicKeySOConversions.ElectronicKeySOToElectronicKey(programmed.ElectronicKey, system) };
            }));
        }

        public Task<SortedSet<ProgrammingElectronicKey>> GetElectronicKeysToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() => Client.GetElectronicKeysToProgram(new GetElementsToProgramServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                OrderExternalId = orderExternalId
            }).ElectronicKeysToProgram, new SortedSet<ProgrammingElectronicKey>()));
        }

        public Task<IEntityList<IElectronicKey>> GetAllElectronicKeysByIDSystemAsync(int idInstallation, int idSystem)
        {
            // A faulted task, which the container's load rethrows: a later load asks again and
            // meets the same error.
            return Task.FromException<IEntityList<IElectronicKey>>(new NotSupportedException("The electronic keys service has no operation GetAllElectronicKeysByIDSystem."));
        }

        public Task UpdateElectronicKeyAsync(IElectronicKey electronicKey)
        {
            throw new NotSupportedException("The electronic keys service has no operation UpdateElectronicKey.");
        }

        public Task DeleteElectronicKeysBySystemAsync(int idInstallation, int idSystem)
        {
            throw new NotSupportedException("The electronic keys service has no operation DeleteElectronicKeysBySystem.");
        }

        public Task CreateElectronicKeyAsync(IElectronicKey electronicKey)
        {
            throw new NotSupportedException("The electronic keys service has no operation that creates a given electronic key (CreateElectronicKey takes a group, see CreateNewElectronicKeyAsync).");
        }
    }
}
