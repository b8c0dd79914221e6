using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CustomExceptions.Entities.AAKeys;
using DataModel.Misc;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.FixedReports;
using Interfaces.Programming;
using OnlineSOs.Entities;
using OnlineSOs.Messages.AAKeys;
using OnlineSOs.Messages.SecurityTokens;
using OnlineSOs.Misc;
using OnlineSOs.Replies.AAKeys;
using OnlineSOs.Replies.Special;
using OnlineSOs.SecureServerMessages;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using UIModel.EntityRanges;
using UIModel.Replies;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// AA key reads on the business AA keys service; pages, edits, creation, deletion,
    /// programming and PIN/PUK calls on the administrator one. Calls answered by a multicommand
    /// run its client commands first; a non-zero result code then raises the call's exception,
    /// else the reply's data is read.
    /// </summary>
    public class AAKeysOnlineDispatcher : OnlineDispatcherBase<IAdministratorAAKeysServiceContract>, IAAKeysTransceiverDispatcher
    {
        private IAAKeysServiceContract _businessClient;

        public AAKeysOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor)
            : this(classFactory, clientMulticommandProcessor, null, null)
        {
        }

        /// <param name="client">The services to call; null builds them from the endpoint manager on first use.</param>
        public AAKeysOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor,
            IAdministratorAAKeysServiceContract client, IAAKeysServiceContract businessClient)
            : base(classFactory, client, f => f.CreateAdministratorAAKeysService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
            _businessClient = businessClient;
        }

        private IAAKeysServiceContract BusinessClient
        {
            get { return _businessClient ?? (_businessClient = new ServiceClientFactory(ClassFactory.Managers.ServiceContractEndpointManager()).CreateAAKeysService()); }
        }

        private static double SecondsUTCOffset
        {
            get { return TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds; }
        }

        private static IAAKey ToAAKey(AAKeySO keySO)
        {
            return keySO == null ? null : AAKeySOConversions.AAKeySOToAAKey(keySO);
        }

        private static TResult WithPinPuk<TResult>(TResult result, string pin, string puk) where TResult : ISystemKeyProgrammingResult
        {
            result.PIN = ProtectedString.From(pin);
            result.PUK = ProtectedString.From(puk);
            return result;
        }

        public IAAKeysRangeInformation GetAAKeysRangeByInstallation(AACompanyCode aaCompanyCode, int idInstallation, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetKeysRangeByInstallation(new GetKeysRangeByInstallationServerMessage
                {
                    AccessToken = GetAccessToken(),
                    AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(aaCompanyCode),
                    IDInstallation = idInstallation,
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new AAKeysRangeInformation(reply.RangeFrom, reply.RangeTo, reply.TotalKeys);
                if (reply.Keys != null)
                    range.Keys.AddRange(reply.Keys.ConvertAll(ToAAKey));
                return range;
            }, null, JobType.DispatcherGetAAKeysRangeByInstallation);
        }

        public IAAKey GetAAKeyByID(int idKey)
        {
            return Runner.RunWithTokenRefresh(() => ToAAKey(BusinessClient.GetKeyByID(new GetKeyByIDServerMessage { AccessToken = GetAccessToken(), IDKey = idKey })),
                null, JobType.DispatcherGetAAKeyByID);
        }

        public Task<List<IAAKey>> GetIssuableKeysByInstallationAsync(int idInstallation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
                BusinessClient.GetIssuableKeysByInstallation(new GetIssuableKeysByInstallationServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation })
                    ?.Keys?.ConvertAll(ToAAKey) ?? new List<IAAKey>(),
                null, JobType.DispatcherGetIssuableKeysByInstallationAsync));
        }

        public int SetAAKeyField(int idAAKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetAAKeyField(new SetAAKeyFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDAAKey = idAAKey,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientAAKeysGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientAAKeysGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetAAKeyField);
        }

        public Task<IAAKey> CreateAAKeyAsync()
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => ToAAKey(Client.CreateAAKey(new CreateAAKeyServerMessage { AccessToken = GetAccessToken(), TokenKey = GetTokenKey() })),
                null, JobType.DispatcherCreateAAKeyAsync));
        }

        public Task<IAAKey> CreateRKeyAsync(int idInstallation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => ToAAKey(Client.CreateRKey(new CreateRKeyServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation })),
                null, JobType.DispatcherCreateRKeyAsync));
        }

        public Task DeleteAAKeyAsync(int idAAKey)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
                Process(Client.DeleteAAKey(new DeleteAAKeyServerMessage { AccessToken = GetAccessToken(), IDAAKey = idAAKey, TokenKey = GetTokenKey() }),
                    () => new AAKeyNotDeletedException()) != null,
                false, JobType.DispatcherDeleteAAKeyAsync));
        }

        public Task DeleteRKeyAsync(int idRKey, int idInstallation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
                Process(Client.DeleteRKey(new DeleteRKeyServerMessage { AccessToken = GetAccessToken(), IDRKey = idRKey, IDInstallation = idInstallation, TokenKey = GetTokenKey() }),
                    () => new RKeyNotDeletedException(idRKey, idInstallation)) != null,
                false, JobType.DispatcherDeleteRKeyAsync));
        }

        public Task<IAAKeyProgrammingResult> ProgramAAKeyAsync(int idAAKey, string marking)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IAAKeyProgrammingResult>(() =>
            {
                var reply = ProcessData<ProgramAAKeyServerReply>(Client.ProgramAAKey(new ProgramAAKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDAAKey = idAAKey,
                    KeyMarking = marking,
                    SecondsUTCOffset = SecondsUTCOffset
                }), () => new AAKeyNotUpdatedException());
                return WithPinPuk(new AAKeyProgrammingResult { AAKey = ToAAKey(reply.AAKey) }, reply.PIN, reply.PUK);
            }, null, JobType.DispatcherProgramAAKeyAsync));
        }

        public Task<IRKeyProgrammingResult> ProgramCLIQExpressKeyAsync(int idRKey, string marking)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IRKeyProgrammingResult>(() =>
            {
                var reply = ProcessData<ProgramRKeyServerReply>(Client.ProgramRKey(new ProgramRKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDRKey = idRKey,
                    KeyMarking = marking,
                    SecondsUTCOffset = SecondsUTCOffset
                }), () => new AAKeyNotUpdatedException());
                return WithPinPuk(new RKeyProgrammingResult { RKey = ToAAKey(reply.RKey) }, reply.PIN, reply.PUK);
            }, null));
        }

        public Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IPinPukListResult>(() =>
            {
                var reply = ProcessData<ListPINPUKServerReply>(Client.ListPINPUK(new ListPINPUKServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = idInstallation
                }), () => new AAKeyNotFoundException());
                var result = new PinPukListResult { InstallationName = reply.InstallationName };
                if (reply.PinPukList != null)
                    foreach (var item in reply.PinPukList)
                        result.PinPukList.Add(PINPUKSOConversions.PinPukListItemSOToPinPukListItem(item));
                return result;
            }, null, JobType.DispatcherGetPinPukListByInstallationAsync));
        }

        public Task<IPinPukListItem> GetPINPUKInformationByIDAsync(int idAAKey, CLIQFCode fcode)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IPinPukListItem>(() =>
            {
                var reply = ProcessData<GetPINPUKServerReply>(Client.GetPINPUKInformation(new GetPINPUKKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDAAKey = idAAKey,
                    FCode = GeneralCLIQSOConversions.CLIQFCodeToCLIQFCodeSO(fcode)
                }), () => new AAKeyNotFoundException(idAAKey));
                return new PinPukListItem
                {
                    CLIQIdentityGroup = reply.AAKey?.CLIQIdentity?.Group ?? 0,
                    CLIQIdentityID = reply.AAKey?.CLIQIdentity?.ID ?? 0,
                    KeyName = reply.AAKey?.Name,
                    KeyMarking = reply.AAKey?.Marking,
                    PIN = reply.PIN,
                    PUK = reply.PUK
                };
            }, null, JobType.DispatcherGetPINPUKInformationByIDAsync));
        }

        public void ChangeAAKeyPin(AuthenticationData messageAuthenticationData, ProtectedString newPin)
        {
            Runner.RunWithTokenRefresh(() => Process(Client.ChangePIN(new ChangePINServerMessage
            {
                AccessToken = GetAccessToken(),
                TokenKey = GetTokenKey(),
                NewPIN = ProtectedStringSerializable.From(newPin),
                AuthenticationData = messageAuthenticationData
            }), () => new AAKeyNotUpdatedException()) != null, false, JobType.DispatcherChangeAAKeyPin);
        }

        public void ValidateMasterAAKeyReplacementOTP(ProtectedString password)
        {
            Runner.RunWithTokenRefresh(() =>
            {
                Client.ValidateMasterAAKeyReplacementOTP(new ValidateMasterAAKeyReplacementOTPServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    OTPassword = password.GetData()
                });
                return true;
            }, false);
        }

        public Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyAsync(string marking)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IReplacementKeyProgrammingResult>(() =>
            {
                var reply = ProcessData<ProgramReplacementKeyServerReply>(Client.ProgramMasterAAReplacementKey(new ProgramReplacementKeyServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    SecondsUTCOffset = SecondsUTCOffset,
                    Marking = marking
                }), () => new AAKeyNotUpdatedException());
                return WithPinPuk(new ReplacementKeyProgrammingResult { ReplacementKey = ToAAKey(reply.ReplacementKey) }, reply.PIN, reply.PUK);
            }, null));
        }

        /// <summary>
        /// These calls go with the access token the caller hands in, not the session's.
        /// </summary>
        public Task ValidatePaperKeys(InstallationType programType, AACompanyCode companyCode, ProtectedString accessToken, string paperKeys)
        {
            return Task.Run(() => Client.ValidatePaperKeys(new ValidatePaperKeysServerMessage
            {
                ProgramType = InstallationSOConversions.InstallationTypeToInstallationSOType(programType),
                AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(companyCode),
                AccessToken = accessToken.GetData(),
                PaperKeys = paperKeys
            }));
        }

        public Task ValidatePaperKeysOTP(ProtectedString password)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.ValidatePaperKeysOTP(new ValidatePaperKeysOTPServerMessage { AccessToken = GetAccessToken(), OTPassword = password.GetData() });
                return true;
            }, false));
        }

        public Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyForPaperKeysAsync(AACompanyCode companyCode, string marking)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IReplacementKeyProgrammingResult>(() =>
            {
                var reply = ProcessData<ProgramReplacementKeyForPaperKeysServerReply>(Client.ProgramReplacementKeyForPaperKeys(new ProgramReplacementKeyForPaperKeysServerMessage
                {
                    AccessToken = GetAccessToken(),
                    AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(companyCode),
                    SecondsUTCOffset = SecondsUTCOffset,
                    Marking = marking
                }), () => new AAKeyNotUpdatedException());
                return WithPinPuk(new ReplacementKeyProgrammingResult { ReplacementKey = ToAAKey(reply.ReplacementKey) }, reply.PIN, reply.PUK);
            }, null));
        }
    }
}
