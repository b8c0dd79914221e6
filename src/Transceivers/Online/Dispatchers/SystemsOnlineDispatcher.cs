using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CustomExceptions.Entities.System;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Interfaces.Misc;
using Interfaces.ServerOperationResults;
using Interfaces.Services.Replies;
using Interfaces.Services.Systems;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations;
using OnlineSOs.Enumerations.Others;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Messages.Users;
using OnlineSOs.Misc.Systems;
using OnlineSOs.Replies.Special;
using OnlineSOs.Replies.System;
using OnlineSOs.Replies.Systems;
using OnlineSOs.SecureServerMessages;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using UIModel.EntityRanges;
using UIModel.Replies;
using UIModel.Systems;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// System calls on the business systems service; the transfer of systems between resellers
    /// on the administrator one. Calls answered by a multicommand run its client commands first; a
    /// non-zero result code then raises the call's exception, else the reply's data is read.
    /// </summary>
    public class SystemsOnlineDispatcher : OnlineDispatcherBase<ISystemsServiceContract>, ISystemsTransceiverDispatcher
    {
        private readonly WebJobRunner _runner;
        private IAdministratorSystemsServiceContract _administratorClient;

        public SystemsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner)
            : this(classFactory, clientMulticommandProcessor, runner, null, null)
        {
        }

        /// <param name="client">The services to call; null builds them from the endpoint manager on first use.</param>
        public SystemsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner,
            ISystemsServiceContract client, IAdministratorSystemsServiceContract administratorClient)
            : base(classFactory, client, f => f.CreateSystemsService())
        {
            MulticommandProcessor = clientMulticommandProcessor;
            _runner = runner;
            _administratorClient = administratorClient;
        }

        private WebJobRunner JobRunner
        {
            get { return _runner ?? Runner; }
        }

        private IAdministratorSystemsServiceContract AdministratorClient
        {
            get { return _administratorClient ?? (_administratorClient = new ServiceClientFactory(ClassFactory.Managers.ServiceContractEndpointManager()).CreateAdministratorSystemsService()); }
        }

        private static ISystem ToSystem(SystemSO systemSO)
        {
            return systemSO == null ? null : SystemSOConversions.SystemSOToSystem(systemSO);
        }

        private Task<T> RunAsync<T>(Func<T> call, JobType? jobType = null)
        {
            return Task.Run(() => JobRunner.RunWithTokenRefresh(call, default(T), jobType));
        }

        /// <summary>
        /// Every call here waits for its reply, so there is no load in progress to cancel.
        /// </summary>
        public void CancelLoad()
        {
        }

        public ISystemsRangeInformation GetSystemsRangeByInstallation(IInstallation installation, int rangeFrom, int rangeTo)
        {
            return JobRunner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetSystemsRangeByInstallation(new GetSystemsRangeByInstallationServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = installation.ID,
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new SystemsRangeInformation(reply.RangeFrom, reply.RangeTo, reply.TotalSystems);
                if (reply.Systems != null)
                    range.Systems.AddRange(reply.Systems.Select(s => SystemSOConversions.SystemSOToSystem(s, installation)));
                return range;
            }, null, JobType.DispatcherGetSystemsRangeByInstallation);
        }

        public RangeInformation<ISystem> GetSystemsRange(IInstallation installation, PageIndex pageIndex, int pageSize, Sorting<SystemSortingField>? sorting, Option<string> filter)
        {
            return JobRunner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetSystemsRange(new GetSystemsRangeServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IdInstallation = installation.ID,
                    PageIndex = pageIndex,
                    PageSize = pageSize,
                    Sorting = sorting,
                    Filter = filter
                });
                return new RangeInformation<ISystem>
                {
                    Elements = reply.Elements.Select(s => SystemSOConversions.SystemSOToSystem(s, installation)).ToList(),
                    Total = reply.Total,
                    TotalFiltered = reply.TotalFiltered
                };
            }, null);
        }

        public Task<int> SetSystemFieldAsync(int idInstallation, int idSystem, int recordVersion, int idField, object oldValue, object newValue)
        {
            return RunAsync(() => Client.SetSystemField(new SetSystemFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientSystemsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientSystemsGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), JobType.DispatcherSetSystemFieldAsync);
        }

        public Task<ISystem> GetSystemByIDAsync(int idInstallation, int idSystem)
        {
            return RunAsync(() => ToSystem(Client.GetSystemByID(new GetSystemByIDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem })),
                JobType.DispatcherGetSystemByIDAsync);
        }

        public ISystem GetSystemByID(int idInstallation, int idSystem)
        {
            return JobRunner.RunWithTokenRefresh(() => ToSystem(Client.GetSystemByID(new GetSystemByIDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem })),
                null, JobType.DispatcherGetSystemByID);
        }

        public ISystem GetSystemByIDFromMarking(int idInstallation, int idSystem)
        {
            return JobRunner.RunWithTokenRefresh(() => ToSystem(Client.GetSystemByIDFromMarking(new GetSystemByIDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem })),
                null, JobType.DispatcherGetSystemByIDFromMarking);
        }

        public Task<int> SetSystemImageAsync(int idInstallation, int idSystem, int recordVersion, object oldImage, object newImage)
        {
            return RunAsync(() => Client.SetSystemImage(new SetSystemImageServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RecordVersion = recordVersion,
                OldImage = (byte[])oldImage,
                NewImage = (byte[])newImage
            }), JobType.DispatcherSetSystemImageAsync);
        }

        public Task<int> SetSystemTimeZoneAsync(int idInstallation, int idSystem, int recordVersion, string oldTimeZone, string newTimeZone)
        {
            return RunAsync(() => Client.SetSystemTimeZone(new SetSystemTimeZoneServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RecordVersion = recordVersion,
                OldTimeZone = oldTimeZone,
                NewTimeZone = newTimeZone
            }), JobType.DispatcherSetSystemTimeZoneAsync);
        }

        public Task<int> SetSystemCreationDateAsync(int idInstallation, int idSystem, int recordVersion, DateTime oldCreationDate, DateTime newCreationDate)
        {
            return RunAsync(() => Client.SetSystemCreationInformation(new SetSystemCreationInformationServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDSystem = idSystem,
                RecordVersion = recordVersion,
                OldCreationInfo_DateTime = oldCreationDate,
                NewCreationInfo_DateTime = newCreationDate
            }), JobType.DispatcherSetSystemCreationDateAsync);
        }

        /// <summary>
        /// The opened system is the data of the multicommand reply.
        /// </summary>
        public ISystem OpenSystem(int idInstallation, int idSystem)
        {
            return JobRunner.RunWithTokenRefresh(() => ToSystem(ProcessData<SystemSO>(Client.OpenSystem(new OpenSystemServerMessage
            {
                AccessToken = GetAccessToken(),
                TokenKey = GetTokenKey(),
                IDInstallation = idInstallation,
                IDSystem = idSystem
            }), () => new SystemNotOpenedException())), null, JobType.DispatcherOpenSystem);
        }

        public Task<ISystem> CloseSystemAsync(int idInstallation, int idSystem)
        {
            return RunAsync(() => ToSystem(Client.CloseSystem(new CloseSystemServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDSystem = idSystem })),
                JobType.DispatcherCloseSystem);
        }

        public Task<ICreateSystemResult> CreateSystemAsync(int idInstallation, INewSystemInformation newSystemInformation, INewSystemCustomerInformation customerInformation)
        {
            return RunAsync<ICreateSystemResult>(() =>
            {
                var reply = ProcessData<CreateSystemServerReply>(Client.CreateSystem(new CreateSystemServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    TokenKey = GetTokenKey(),
                    NewSystemInformation = new NewSystemInformationSO
                    {
                        SystemType = SystemSOConversions.SystemTypeToSystemSOType(newSystemInformation.SystemType),
                        Project = newSystemInformation.Project,
                        BrandingCode = newSystemInformation.BrandingCode,
                        MaxNumberOfCLIQGoCylinders = newSystemInformation.MaxNumberOfCLIQGoCylinders,
                        Image = newSystemInformation.Image,
                        Notes = newSystemInformation.Notes,
                        CreationInformationDateTime = newSystemInformation.CreationInformationDateTime,
                        Address = new AddressSO
                        {
                            Address1 = newSystemInformation.Address1,
                            Address2 = newSystemInformation.Address2,
                            City = newSystemInformation.City,
                            ZipCode = newSystemInformation.ZipCode,
                            State = newSystemInformation.State,
                            Country = newSystemInformation.Country
                        },
                        TimeZone = newSystemInformation.TimeZone,
                        SystemCYMENEX = newSystemInformation.SystemCYMENEX,
                        IDCard = string.IsNullOrEmpty(newSystemInformation.IDCard) ? Option.None<string>() : Option.Some(newSystemInformation.IDCard),
                        IDInstallationCreated = newSystemInformation.IDInstallationCreated,
                        CustomerNumber = newSystemInformation.CustomerNumber
                    },
                    CustomerInformation = customerInformation == null ? null : new NewSystemCustomerInformationSO
                    {
                        DisplayName = customerInformation.DisplayName,
                        Email = customerInformation.Email,
                        MobilePhone = customerInformation.MobilePhone,
                        PrefixPhone = customerInformation.PrefixPhone,
                        PrivateEndUser = customerInformation.PrivateEndUser,
                        Address1 = customerInformation.Address1,
                        Address2 = customerInformation.Address2,
                        City = customerInformation.City,
                        ZipCode = customerInformation.ZipCode,
                        State = customerInformation.State,
                        Country = customerInformation.Country,
                        CountryCode = customerInformation.CountryCode
                    }
                }), () => new SystemNotCreatedException());
                return new CreateSystemResult
                {
                    System = ToSystem(reply.System),
                    UseIDCardPINCodes = reply.UseIDCardPINCodes,
                    IDCardPINCodesReportGeneratedAndSent = reply.IDCardPINCodesReportGeneratedAndSent,
                    CustomerEmail = reply.CustomerEmail
                };
            }, JobType.DispatcherCreateSystemAsync);
        }

        public Task<bool> ExistsSystemCYMENEXAsync(string cymenex)
        {
            return RunAsync(() => Client.ExistsSystemCYMENEX(new ExistsSystemCYMENEXServerMessage { AccessToken = GetAccessToken(), CYMENEX = cymenex }),
                JobType.DispatcherExistsSystemCYMENEXAsync);
        }

        public Task<IOpenSystemByIDCardResult> OpenSystemByIDCard(string idCard, int cardVersion)
        {
            return RunAsync<IOpenSystemByIDCardResult>(() =>
            {
                var reply = ProcessData<OpenSystemByIDCardServerReply>(Client.OpenSystemByIDCard(new OpenSystemByIDCardServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDCard = idCard,
                    CardVersion = cardVersion
                }), () => new SystemNotOpenedException());
                return new OpenSystemByIDCardResult { System = ToSystem(reply.System), ShowThresholdMessage = reply.ShowThresholdMessage, Position = reply.Position };
            }, JobType.DispatcherOpenSystemByIDCard);
        }

        public Task<bool> IsIDCardAlreadyAssignedAsync(string idCard)
        {
            return RunAsync(() => Client.IsIDCardAlreadyAssigned(new IsIDCardAlreadyAssignedServerMessage { AccessToken = GetAccessToken(), TokenKey = GetTokenKey(), IDCard = idCard }),
                JobType.DispatcherIsIDCardAlreadyAssignedAsync);
        }

        public Task<ICreatePINCodeBatchResult> GenerateNewPINCodeBatchAsync(string idCard)
        {
            return RunAsync<ICreatePINCodeBatchResult>(() =>
            {
                var reply = ProcessData<GenerateNewPINCodeBatchServerReply>(Client.GenerateNewPINCodeBatch(new GenerateNewPINCodeBatchServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDCard = idCard
                }), () => new SystemNotUpdatedException());
                return new CreatePINCodeBatchResult { IDCardPINCodesReportGeneratedAndSent = reply.IDCardPINCodesReportGeneratedAndSent, CustomerEmail = reply.CustomerEmail };
            }, JobType.DispatcherGenerateNewPINCodeBatchAsync);
        }

        public Task<List<IUserWorkingWithSystemInformation>> GetUsersWorkingWithSystemInformation(int idInstallation, int idSystem, string cymenex)
        {
            return RunAsync(() =>
            {
                var reply = Client.GetUsersWorkingWithSystemInformation(new GetUsersWorkingWithSystemInformationServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem,
                    CYMENEX = cymenex
                });
                return reply?.Users?.ConvertAll<IUserWorkingWithSystemInformation>(u => new UserWorkingWithSystemInformation
                {
                    IDUser = u.IDUser,
                    Username = u.Username,
                    PersonName = u.PersonName == null ? null : MiscSOConversions.PersonNameSOToPersonName(u.PersonName),
                    IDInstallation = u.IDInstallation,
                    InstallationName = u.InstallationName
                }) ?? new List<IUserWorkingWithSystemInformation>();
            }, JobType.DispatcherGetUsersWorkingWithSystemInformation);
        }

        public Task DeleteSystemAsync(int idInstallation, int idSystem)
        {
            return Task.Run(() => JobRunner.RunWithTokenRefresh(() =>
            {
                if (ProcessMulticommandServerReply(Client.DeleteSystem(new DeleteSystemServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem
                })).ResultCode != 0)
                    throw new SystemNotDeletedException();
                return true;
            }, false, JobType.DispatcherDeleteSystemAsync));
        }

        /// <summary>
        /// The systems the server could not move are the data of the multicommand reply.
        /// </summary>
        public Task<List<ISystemNotTranfered>> TransferSystemToSelectedResellerAsync(int fromReseller, int toReseller, bool transferAllSystem, List<int> systemsID, List<string> systemsCYMENEX)
        {
            return RunAsync(() =>
            {
                var reply = ProcessData<SystemsNotTransferedServerReply>(AdministratorClient.TransferSystemsToReseller(new TransferSystemsToResellerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    FromReseller = fromReseller,
                    ToReseller = toReseller,
                    TransferType = transferAllSystem ? TransferSystemsTypeSO.AllSystems : TransferSystemsTypeSO.SelectedSystems,
                    SystemsID = systemsID,
                    SystemsCYMENEX = systemsCYMENEX
                }), () => new SystemNotUpdatedException());
                return reply?.SystemsNotTransfered?.ConvertAll(SystemsNotTransferedSOConversions.SystemNotTransferedSOToSystemNotTranfered)
                    ?? new List<ISystemNotTranfered>();
            });
        }

        public Task<ISearchMarkingsResults> SearchMarkingsAsync(ISearchMarkingsInformation markingInformation)
        {
            return RunAsync(() => SystemSOConversions.SearchMarkingsResultsSOToSearchMarkingsResults(Client.SearchMarkingsInSystems(new SearchMarkingsServerMessage
            {
                AccessToken = GetAccessToken(),
                CheckKeys = markingInformation.CheckKeys,
                CheckCylinders = markingInformation.CheckCylinders,
                CheckCKeys = markingInformation.CheckCKeys,
                CheckRemotePDs = markingInformation.CheckRemotePDs,
                Filter = markingInformation.Marking
            })), JobType.DispatcherSearchMarkingsAsync);
        }

        public Task SetCardVersionAsync(string cardId, int version)
        {
            return RunAsync(() =>
            {
                Client.SetCardVersion(new SetCardVersionMessage
                {
                    CardId = cardId,
                    Version = version,
                    TokenKey = GetTokenKey(),
                    AccessToken = new ProtectedStringSerializable { Value = GetAccessToken() }
                });
                return true;
            });
        }

        /// <summary>
        /// A reply that carries an error code gives none, as a card that is not found does.
        /// </summary>
        public Task<Option<SystemIdCardInfo>> GetCardInfoAsync(string systemNo)
        {
            return RunAsync(() => Client.GetCardInfo(new GetCardInfoMessage
            {
                AccessToken = new ProtectedStringSerializable { Value = GetAccessToken() },
                TokenKey = GetTokenKey(),
                SystemNo = systemNo
            }).CardInfo);
        }

        public Task<Option<PublishingRequestToWaitForDto>> StopProcessingAsync(int installationId, int systemId)
        {
            return RunAsync(() => ToRequestToWaitFor(Client.StopProcessing(SystemIdentification(installationId, systemId))));
        }

        public Task<Option<IPublishingRequest>> GetStopProcessingResultAsync(int publishingRequestId)
        {
            return RunAsync(() => Client.GetPublishingResult(new GetPublishingRequestByIdMessage
            {
                AccessToken = GetAccessToken(),
                TokenKey = GetTokenKey(),
                PublishingRequestId = publishingRequestId
            }).Map(PublishRequestSOConversions.PublishingRequestSOToPublishingRequest));
        }

        public Task<Option<PublishingRequestToWaitForDto>> DeleteCustomerDataAsync(int installationId, int systemId)
        {
            return RunAsync(() => ToRequestToWaitFor(Client.DeleteCustomerData(SystemIdentification(installationId, systemId))));
        }

        public Task<Option<ISystem>> OpenSystemByOrderIdAsync(string orderId)
        {
            return RunAsync(() => ProcessData<SystemSO>(Client.OpenSystemByOrder(new OrderExternalIdServerMessage
            {
                AccessToken = GetAccessToken(),
                TokenKey = GetTokenKey(),
                OrderExternalId = orderId
            }), () => new SystemNotOpenedException()).SomeNotNull().Map(SystemSOConversions.SystemSOToSystem));
        }

        private SystemIdentificationMessage SystemIdentification(int installationId, int systemId)
        {
            return new SystemIdentificationMessage { AccessToken = GetAccessToken(), TokenKey = GetTokenKey(), InstallationId = installationId, SystemId = systemId };
        }

        /// <summary>
        /// The publishing request to wait for is the data of the multicommand reply, when the
        /// server gives one.
        /// </summary>
        private Option<PublishingRequestToWaitForDto> ToRequestToWaitFor(Option<MulticommandServerReply> reply)
        {
            return reply.FlatMap(r => ProcessData<PublishingRequestSO>(r, () => new SystemNotUpdatedException()).SomeNotNull())
                .Map(p => new PublishingRequestToWaitForDto { PublishingRequestId = p.PublishingRequestID });
        }
    }
}
