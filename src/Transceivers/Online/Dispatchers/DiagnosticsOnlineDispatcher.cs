using System.Threading.Tasks;
using CustomExceptions.General.Others;
using CLIQAPI.Types.Communication;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Messages.Diagnostic;
using OnlineSOs.Messages.Diagnostics;
using OnlineSOs.Replies.Diagnostics;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The SIQ file of a system and the protected commands of the element in the programming
    /// device, through the diagnostics service. Both answer with commands for the element, run
    /// before the reply's data is read; a result other than 0 raises the operation's exception.
    /// </summary>
    public class DiagnosticsOnlineDispatcher : OnlineDispatcherBase<IDiagnosticsServiceContract>, IDiagnosticsTransceiverDispatcher
    {
        private readonly WebJobRunner _runner;

        public DiagnosticsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner) : this(classFactory, clientMulticommandProcessor, runner, null)
        {
        }

        /// <param name="client">The service to call; null builds it from the endpoint manager on first use.</param>
        public DiagnosticsOnlineDispatcher(IClassFactory classFactory, ClientMulticommandProcessor clientMulticommandProcessor, WebJobRunner runner, IDiagnosticsServiceContract client) : base(classFactory, client, f => f.CreateDiagnosticsService())
        {
            _runner = runner;
            MulticommandProcessor = clientMulticommandProcessor;
            MulticommandClient = new LazyMulticommandResultsClient(() => new ServiceClientFactory(ClassFactory.Managers.ServiceContractEndpointManager()).CreateBusinessMulticommandService());
        }

        public Task<byte[]> GetSIQFileAsync(int idInstallation, int idSystem)
        {
            return Task.Run(() => _runner.RunWithTokenRefresh(() =>
            {
                var reply = MulticommandReplyResult.Checked(ProcessMulticommandServerReply(Client.GetSIQFile(new GetSIQFileServerMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    IDInstallation = idInstallation,
                    IDSystem = idSystem
                })), () => new ExportSIQFileException());
                return MulticommandDataSerializer.DeserializeMulticommandData<byte[]>(reply.Data);
            }, null, JobType.GetSIQFile));
        }

        public ExecuteProtectedCommandsServerReply ExecuteProtectedCommand(ProtectedCommandDto protectedCommand)
        {
            return _runner.RunWithTokenRefresh(() =>
            {
                var reply = ProcessMulticommandServerReply(Client.ExecuteProtectedCommand(new ExecuteProtectedCommandMessage
                {
                    AccessToken = GetAccessToken(),
                    TokenKey = GetTokenKey(),
                    Port = DiagnosticsSOConversions.CLIQAPIPDPortToSecureCommandPortType(protectedCommand.CliqPort),
                    CommandCode = protectedCommand.CommandCode,
                    Index = protectedCommand.Index,
                    IndexType = protectedCommand.IndexType.Map(DiagnosticsSOConversions.ProtectedCommandIndexTypeToIndexType)
                }));
                MulticommandReplyResult.Checked(reply, () => new ExecuteProtectedCommandException(protectedCommand.CommandCode, reply.ResultCode));
                return MulticommandDataSerializer.DeserializeMulticommandData<ExecuteProtectedCommandsServerReply>(reply.Data);
            }, null, JobType.DispatcherExecuteProtectedCommand);
        }
    }
}
