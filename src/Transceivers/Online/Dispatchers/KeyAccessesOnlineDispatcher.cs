/*
 * Relays key-access and lockchart requests to a remote WCF service, running each public call
 * through the web job runner with token refresh. Every request message is stamped with the current
 * session's access token and token key at the moment the message is built. Lockchart and
 * access-update replies arrive as multicommand replies; these go to the client multicommand
 * processor, which may run client-side commands through a second multicommand client before the
 * result code is checked. Successful lockchart replies are then deserialized into the DTO type the
 * caller asked for. Apart from the three constructor arguments, every dependency is resolved
 * lazily on first use and cached in a field.
 */
using System;
using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Dialogs;
using Interfaces.Managers;
using Interfaces.PDCommandProcessor;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Utils;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Messages.Accesses;
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiversUtils.Online;
using TransceiverUtils.Multicommands;
using Types.General;
using System.ServiceModel;
using CustomExceptions.Entities.KeyAccesses;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The cached clients and services are created once per instance and reused for every later
    /// call on that instance.
    /// </summary>
    public class KeyAccessesOnlineDispatcher : IKeyAccessesTransceiverDispatcher
    {
        /// <summary>
        /// The factory is the source of the endpoint manager, service manager, action manager and
        /// dialog resolved by the properties below.
        /// </summary>
        private readonly IClassFactory _classFactory;
        /// <summary>
        /// These fields stay null until the matching property is first read, which fills and caches
        /// them.
        /// </summary>
        private IServiceContractEndpointManager _endpointManager;
        private IApplicationContextService _applicationContextService;
        private KeyAccessesServiceContractClient _client;
        private BusinessMulticommandServiceContractClient _multicommandClient;
        private IServiceManager _serviceManager;
        private ILoggerService _logger;
        private IClientCommandProcessor _clientCommandProcessor;
        private IPINPUKShowingManager _pinPukShowingManager;
        private IMessageDialog _messageDialog;
        /// <summary>
        /// The shared multicommand processor is used only by ProcessMulticommandServerReply.
        /// </summary>
        private readonly ClientMulticommandProcessor _clientMulticommandProcessor;
        /// <summary>
        /// The runner wraps every public call, including each lockchart fragment request that goes
        /// through the generic helper.
        /// </summary>
        private readonly WebJobRunner _runner;

        /// <summary>
        /// Only the three arguments are stored here, so construction does no service lookup and
        /// reads no endpoint configuration.
        /// </summary>
        public KeyAccessesOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner)
        {
            _classFactory = classFactory;
            _clientMulticommandProcessor = clientMulticommandProcessor;
            _runner = runner;
        }

        private IServiceContractEndpointManager EndpointManager
        {
            get { return _endpointManager ?? (_endpointManager = _classFactory.Managers.ServiceContractEndpointManager()); }
        }

        private IApplicationContextService ApplicationContextService
        {
            // The cached service is read again on each token or key lookup, so each message gets
            // whatever session is current at that time.
            get { return _applicationContextService ?? (_applicationContextService = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>()); }
        }

        private KeyAccessesServiceContractClient Client
        {
            get
            {
                // The endpoint address is read once, when the client is created; a later endpoint
                // change does not reach an already built client.
                if (_client == null)
                {
                    var binding = BindingFactory.GenerateAlvelioServiceBinding();
                    // 0x2000000 is 33,554,432 bytes (32 MiB); the same cap is applied to the
                    // reader quotas on the next three lines.
                    binding.MaxReceivedMessageSize = 0x2000000L;
                    binding.ReaderQuotas.MaxBytesPerRead = 0x2000000;
                    binding.ReaderQuotas.MaxStringContentLength = 0x2000000;
                    binding.ReaderQuotas.MaxArrayLength = 0x2000000;
                    _client = new KeyAccessesServiceContractClient(binding, EndpointManager.BusinessServices.KeyAccessesEndpoint);
                    // The client certificate is attached before the client is returned, so it is
                    // already in place for the first call made through it.
                    _client.ClientCredentials.ClientCertificate.Certificate = BindingFactory.GetClientCertificate();
                }
                return _client;
            }
        }

        private BusinessMulticommandServiceContractClient BusinessMulticommandClient
        {
            get
            {
                if (_multicommandClient == null)
                {
                    var binding = BindingFactory.GenerateAlvelioServiceBinding();
                    // 0x1FB0000 is 33,226,752 bytes, which is 0x50000 (327,680 bytes) less than
                    // the 0x2000000 reader quotas that follow.
                    binding.MaxReceivedMessageSize = 0x1FB0000L;
                    binding.ReaderQuotas.MaxBytesPerRead = 0x2000000;
                    binding.ReaderQuotas.MaxStringContentLength = 0x2000000;
                    binding.ReaderQuotas.MaxArrayLength = 0x2000000;
                    // This client targets the multicommand endpoint, separate from the
                    // key-accesses endpoint. It is handed to the multicommand processor and is not
                    // called directly here.
                    _multicommandClient = new BusinessMulticommandServiceContractClient(binding, EndpointManager.BusinessServices.MulticommandEndpoint);
                    _multicommandClient.ClientCredentials.ClientCertificate.Certificate = BindingFactory.GetClientCertificate();
                }
                return _multicommandClient;
            }
        }
        
        private IServiceManager ServiceManager
        {
            get { return _serviceManager ?? (_serviceManager = _classFactory.Managers.ServiceManager()); }
        }

        private ILoggerService Logger
        {
            get { return _logger ?? (_logger = ServiceManager.GetService<ILoggerService>()); }
        }

        private IClientCommandProcessor ClientCommandProcessor
        {
            // The instance registered as ICLIQAPIService is stored and used as the
            // IClientCommandProcessor.
            get { return _clientCommandProcessor ?? (_clientCommandProcessor = ServiceManager.GetService<ICLIQAPIService>()); }
        }

        private IPINPUKShowingManager PinpukShowingManager
        {
            // The cast throws InvalidCastException if the action manager's
            // UserAuthenticationActions does not implement IPINPUKShowingManager.
            get { return _pinPukShowingManager ?? (_pinPukShowingManager = (IPINPUKShowingManager)_classFactory.Managers.ActionManager().UserAuthenticationActions); }
        }

        private IMessageDialog MessageDialog
        {
            // One dialog is created and reused for every multicommand processing pass.
            get { return _messageDialog ?? (_messageDialog = _classFactory.Dialogs.GenerateMessageDialog()); }
        }

        /// <summary>
        /// The result is the service's own boolean reply, returned as it is, with no multicommand
        /// processing and no result code check.
        /// </summary>
        public bool NeedsToRemoveDynamicFullAccesses(int idInstallation, int idSystem, int[] keyIds)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                Logger.LogInfo("KeyAccessesOnlineDispatcher - CheckIfDynamicKeyHasFullAccesses");
                // The token and key are read inside the runner's lambda, so each run of it builds
                // a new message from the current session.
                var req = new NeedsToRemoveDynamicFullAccessesServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IdInstallation = idInstallation,
                    IdSystem = idSystem,
                    KeyIds = keyIds
                };

                bool res = Client.NeedsToRemoveDynamicFullAccesses(req);
                Logger.LogInfo("CheckIfDynamicKeyHasFullAccesses - Request to the server done");

                return res;
            }, false, JobType.Cliq10NetGetInstallationSharedLogsForUsers, false);
        }

        /// <summary>
        /// The reply is returned without any result code check, and the request carries no data
        /// sizes.
        /// </summary>
        public LockchartTotalItemsSo GetLockchartTotalItems(int idInstallation, int idSystem)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var req = new ServerMessageWithSystemIdentitySo
                {
                    AccessToken = GetAccessToken(),
                    IdInstallation = idInstallation,
                    IdSystem = idSystem,
                    TokenKey = GetTokenKey()
                };
                return Client.GetLockchartTotalItems(req);
            }, new LockchartTotalItemsSo());
        }

        /// <summary>
        /// The key group ID goes into the message's GroupId, and the service operation used fetches
        /// the fragment for that expanded key group.
        /// </summary>
        public LockchartFragmentSo GetLockchartFragment(int idInstallation, int idSystem, int keyGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize)
        {
            return GetLockchartFragment<GetLockchartFragmentByGroupServerMessageSo, LockchartFragmentSo>(new GetLockchartFragmentByGroupServerMessageSo
                                        {
                                            AccessToken = GetAccessToken(),
                                            TokenKey = GetTokenKey(),
                                            IdInstallation = idInstallation,
                                            IdSystem = idSystem,
                                            GroupId = keyGroupId,
                                            KeyDataSize = keyDataSize,
                                            CylinderDataSize = cylinderDataSize
                                        },
                                        m => Client.GetKeyLockchartFragmentForExpandedKeyGroup(m));
        }

        /// <summary>
        /// The cylinder group ID is nullable and is passed through unchanged; the fragment covers
        /// the expanded key group together with the given cylinder group.
        /// </summary>
        public LockchartFragmentSo GetLockchartFragment(int idInstallation, int idSystem, int keyGroupId, int? cylinderGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize)
        {
            return GetLockchartFragment<GetLockchartFragmentByGroupsServerMessageSo, LockchartFragmentSo>(new GetLockchartFragmentByGroupsServerMessageSo
                                        {
                                            AccessToken = GetAccessToken(),
                                            TokenKey = GetTokenKey(),
                                            IdInstallation = idInstallation,
                                            IdSystem = idSystem,
                                            KeyGroupId = keyGroupId,
                                            CylinderGroupId = cylinderGroupId,
                                            KeyDataSize = keyDataSize,
                                            CylinderDataSize = cylinderDataSize
                                        },
                                        m => Client.GetLockchartFragmentForExpandedGroups(m));
        }

        /// <summary>
        /// The message is built here, outside the runner, before GetLockchartFragment runs; the
        /// nullable cylinder group ID fills GroupId.
        /// </summary>
        public KeyGroupLockchartFragmentSo GetKeyGroupLockchartFragment(int idInstallation, int idSystem, int? cylinderGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize)
        {
            return GetLockchartFragment<GetLockchartFragmentByCylinderGroupServerMessageSo, KeyGroupLockchartFragmentSo>(new GetLockchartFragmentByCylinderGroupServerMessageSo
                                        {
                                            AccessToken = GetAccessToken(),
                                            TokenKey = GetTokenKey(),
                                            IdInstallation = idInstallation,
                                            IdSystem = idSystem,
                                            GroupId = cylinderGroupId,
                                            KeyDataSize = keyDataSize,
                                            CylinderDataSize = cylinderDataSize
                                        },
                                        m => Client.GetKeyGroupLockchartFragmentForExpandedCylinderGroup(m));
        }

        /// <summary>
        /// Uses the same message type as the key-group overload but a different service operation,
        /// whose reply is deserialized as a cylinder-group fragment.
        /// </summary>
        public CylinderGroupLockchartFragmentSo GetCylinderGroupLockchartFragment(int idInstallation, int idSystem, int keyGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize)
        {
            return GetLockchartFragment<GetLockchartFragmentByGroupServerMessageSo, CylinderGroupLockchartFragmentSo>(new GetLockchartFragmentByGroupServerMessageSo
                                        {
                                            AccessToken = GetAccessToken(),
                                            TokenKey = GetTokenKey(),
                                            IdInstallation = idInstallation,
                                            IdSystem = idSystem,
                                            GroupId = keyGroupId,
                                            KeyDataSize = keyDataSize,
                                            CylinderDataSize = cylinderDataSize
                                        },
                                        m => Client.GetCylinderGroupLockchartFragmentForExpandedKeyGroup(m));
        }

        /// <summary>
        /// Carries no group IDs, only the installation, system and both data sizes.
        /// </summary>
        public KeyAndCylinderGroupLockchartFragmentSo GetKeyAndCylinderGroupLockchartFragment(int idInstallation, int idSystem, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize)
        {
            return GetLockchartFragment<GetLockchartFragmentServerMessageSo, KeyAndCylinderGroupLockchartFragmentSo>(new GetLockchartFragmentServerMessageSo
                                        {
                                            AccessToken = GetAccessToken(),
                                            TokenKey = GetTokenKey(),
                                            IdInstallation = idInstallation,
                                            IdSystem = idSystem,
                                            KeyDataSize = keyDataSize,
                                            CylinderDataSize = cylinderDataSize
                                        },
                                        m => Client.GetKeyAndCylinderGroupLockchartFragment(m));
        }

        /// <summary>
        /// Returns true only when the processed reply has result code 0; any other code throws
        /// KeyAccessesNotUpdatedException instead of returning false itself.
        /// </summary>
        public bool UpdateAccess(int idInstallation, int idSystem, List<AuthorizationChangeDto> changes)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var req = new UpdateAccessesServerMessageSo
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IdInstallation = idInstallation,
                    IdSystem = idSystem,
                    AuthorizationChanges = changes
                };

                MulticommandServerReply res = Client.UpdateAccess(req);
                // The processed reply replaces the original, so the result code checked below is
                // the one left after any client-side commands have run.
                res = ProcessMulticommandServerReply(res);
                if (res.ResultCode != 0)
                    throw new KeyAccessesNotUpdatedException();

                return true;
            }, false);
        }

        /// <summary>
        /// The processor gets the session's access token object, not the string from
        /// GetAccessToken, plus the multicommand client, the command processor, the PIN/PUK
        /// manager, the dialog, the logger and a fixed company code.
        /// </summary>
        private MulticommandServerReply ProcessMulticommandServerReply(MulticommandServerReply multicommandServerReply)
        {
            return _clientMulticommandProcessor.ProcessClientCommands(
                ApplicationContextService.Session.AccessToken, BusinessMulticommandClient, 
                ClientCommandProcessor, PinpukShowingManager, MessageDialog, Logger, multicommandServerReply, 
                AACompanyCodeSO.ProtecsCylindersCompany);
        }

        private TokenKeySO GetTokenKey()
        {
            // The session token key is converted to the service's TokenKeySO shape on every call;
            // nothing is cached.
            return TokenKeySOConversions.TokenKeyToTokenKeySO(ApplicationContextService.Session.TokenKey);
        }

        private string GetAccessToken()
        {
            // GetData supplies the string form of the session token that goes into each request
            // message.
            return ApplicationContextService.Session.AccessToken.GetData();
        }

        /// <summary>
        /// Passes the client's method group directly, which behaves the same as the lambdas used by
        /// the other overloads.
        /// </summary>
        public KeyGroupLockchartFragmentSo GetKeyGroupLockchartFragment(int idInstallation, int idSystem, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize)
        {
            return GetLockchartFragment<GetLockchartFragmentServerMessageSo, KeyGroupLockchartFragmentSo>(new GetLockchartFragmentServerMessageSo
                                        {
                                            AccessToken = GetAccessToken(),
                                            TokenKey = GetTokenKey(),
                                            IdInstallation = idInstallation,
                                            IdSystem = idSystem,
                                            KeyDataSize = keyDataSize,
                                            CylinderDataSize = cylinderDataSize
                                        },
                                        Client.GetKeyGroupLockchartFragment);
        }

        /// <summary>
        /// Shared path for every fragment request: call the service with the prebuilt message,
        /// process the multicommand reply, check its code, then deserialize. The class constraint
        /// lets default(TDto), which is null, be handed to the runner.
        /// </summary>
        private TDto GetLockchartFragment<TMessage, TDto>(TMessage msg, Func<TMessage, MulticommandServerReply> getFromClient) where TDto : class
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                // Invoke sends the caller's message to the service operation chosen by the
                // overload, for example GetKeyAndCylinderGroupLockchartFragment.
                MulticommandServerReply lockchartFragmentMulticommandReply = getFromClient.Invoke(msg);
                lockchartFragmentMulticommandReply = ProcessMulticommandServerReply(lockchartFragmentMulticommandReply);

                // Result code 0 means success; any other value throws
                // KeyAccessGetAccessRangeException before any deserialization is tried.
                if (lockchartFragmentMulticommandReply.ResultCode != 0)
                    throw new KeyAccessGetAccessRangeException();

                // The reply's Data payload is turned into the requested DTO type, for example
                // CylinderGroupLockchartFragmentSo for the cylinder-group overload.
                return
                    MulticommandDataSerializer.DeserializeMulticommandData<TDto>(lockchartFragmentMulticommandReply.Data);

            }, default(TDto), null, false, false);
        }
    }
}
