using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CustomExceptions.Entities.CKeys;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.Programming;
using Interfaces.Services.ApplicationContext;
using OnlineSOs.Messages.CKeys;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Replies.CKeys;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using UIModel.EntityRanges;
using UIModel.Replies;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// C key calls on the C keys service. Programming, creating a master C key and reading the
    /// PIN/PUK list answer with the key's commands, run before the result code is checked; the
    /// data of the last reply is the answer.
    /// </summary>
    public class CKeysOnlineDispatcher : OnlineDispatcherBase<ICKeysServiceContract>, ICKeysTransceiverDispatcher
    {
        public CKeysOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor) : this(classFactory, clientMulticommandProcessor, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public CKeysOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, ICKeysServiceContract client) : base(classFactory, client, f => f.CreateCKeysService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
        }

        public ICKeysRangeInformation GetCKeysRangeBySystem(int rangeFrom, int rangeTo, ISystem system)
        {
            return Runner.RunWithTokenRefresh<ICKeysRangeInformation>(() =>
            {
                var reply = Client.GetCKeysRangeBySystem(new GetCKeysRangeBySystemServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = system.Ref_IDInstallation,
                    IDSystem = system.ID,
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new CKeysRangeInformation(reply.RangeFrom, reply.RangeTo, reply.TotalCKeys);
                foreach (var cKeySO in reply.CKeys)
                    range.CKeys.Add(CKeySOConversions.CKeySOToCKey(cKeySO, system));
                return range;
            }, new CKeysRangeInformation(rangeFrom, rangeTo, 0), JobType.DispatcherGetCKeysRangeBySystem);
        }

        public ICKey GetCKeyByID(int idInstallation, int idSystem, int idCKey)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var cKeySO = Client.GetCKeyByID(new GetCKeyByIDServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    IDCKey = idCKey
                });
                return cKeySO == null ? null : CKeySOConversions.CKeySOToCKey(cKeySO);
            }, null, JobType.DispatcherGetCKeyByID);
        }

        public Task<int> GetCKeyPositionAsync(int idInstallation, int idSystem, int idCKey)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.GetCKeyPosition(new GetCKeyPositionServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDCKey = idCKey
            }), 0, JobType.DispatcherGetCKeyPositionAsync));
        }

        public Task<int> SetCKeyFieldAsync(int idInstallation, int idSystem, int idCKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.SetCKeyField(new SetCKeyFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                IDCKey = idCKey,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientCKeysGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientCKeysGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetCKeyFieldAsync));
        }

        private CreateCKeyServerMessage CreateMessage(int idInstallation, int idSystem)
        {
            return new CreateCKeyServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem };
        }

        public Task<ICKey> CreateNormalCKeyAsync(int idInstallation, int idSystem)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => CKeySOConversions.CKeySOToCKey(Client.CreateNormalCKey(CreateMessage(idInstallation, idSystem))),
                null, JobType.DispatcherCreateNormalCKeyAsync));
        }

        public Task<int> CreateCKeysRangeAsync(int idInstallation, int idSystem, int howManyCKeys, bool isCliqConnect)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.CreateCKeysRange(new CreateCKeysRangeServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                HowManyCKeys = howManyCKeys,
                IsCLIQConnect = isCliqConnect
            }), 0, JobType.DispatcherCreateCKeysRangeAsync));
        }

        public Task DeleteCKeyAsync(int idInstallation, int idSystem, int idCKey)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.DeleteCKey(new DeleteCKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    IDCKey = idCKey
                });
                return true;
            }, false, JobType.DispatcherDeleteCKeyAsync));
        }

        /// <summary>
        /// The master C key is made in the programming device: the server is given the system's
        /// CYMENEX (its system number, read from the opened system) and answers with the
        /// programmed key.
        /// </summary>
        public Task<ICKey> CreateMasterCKeyAsync(int idInstallation, int idSystem)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var system = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.GetSystemContextByIDSystem(idSystem).System;
                var reply = ProcessData<ProgramCKeyServerReply>(Client.CreateMasterCKey(new CreateMasterCKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    CYMENEX = system.SystemNo
                }), () => new CKeyNotCreatedException());
                return CKeySOConversions.CKeySOToCKey(reply.CKey);
            }, null, JobType.DispatcherCreateMasterCKeyAsync));
        }

        public Task<ICKey> CreateSubMasterCKeyAsync(int idInstallation, int idSystem)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => CKeySOConversions.CKeySOToCKey(Client.CreateSubMasterCKey(CreateMessage(idInstallation, idSystem))),
                null, JobType.DispatcherCreateSubMasterCKeyAsync));
        }

        public Task<ICKeyProgrammingResult> ProgramCKeyAsync(int idInstallation, int idSystem, int idCKey, Option<string> marking, bool reprogramKey)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<ICKeyProgrammingResult>(() =>
            {
                var reply = ProcessData<ProgramCKeyServerReply>(Client.ProgramCKey(new ProgramCKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    IDCKey = idCKey,
                    KeyMarking = marking,
                    SecondsUTCOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds,
                    ReprogramKey = reprogramKey
                }), () => new CKeyNotUpdatedException(idInstallation, idSystem, idCKey));
                return new CKeyProgrammingResult { CKey = CKeySOConversions.CKeySOToCKey(reply.CKey) };
            }));
        }

        public Task<Dictionary<int, string>> GetCKeysToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.GetCKeysToProgram(new GetElementsToProgramServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                OrderExternalId = orderExternalId
            }).CKeysToProgram, new Dictionary<int, string>()));
        }

        public Task<IPinPukListResult> GetPinPukListAsync(int idInstallation, int idSystem)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IPinPukListResult>(() =>
            {
                var reply = ProcessData<CKeyListPINPUKServerReply>(Client.ListPINPUK(new CKeyListPINPUKServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem
                }), () => new CKeyNotFoundException());
                var result = new PinPukListResult { InstallationName = reply.InstallationName, SystemNo = reply.SystemNumber, Username = reply.UserName };
                if (reply.PinPukList != null)
                    foreach (var item in reply.PinPukList)
                        result.PinPukList.Add(PINPUKSOConversions.PinPukListItemSOToPinPukListItem(item));
                return result;
            }));
        }

        /// <summary>
        /// The ids of the C keys at the given positions of the system's list.
        /// </summary>
        public List<int> GetCKeysRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() => Client.GetCKeysIDRangeBySystem(new GetCKeysIDRangeBySystemServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RangeFrom = rangeFrom,
                RangeTo = rangeTo
            }).CKeysList, new List<int>());
        }
    }
}
