using System.Collections.Generic;
using System.Text;
using CLIQAPI.Types.CommandProcessor;
using Interfaces.PDCommandProcessor;
using Interfaces.Utils;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Messages.Special;
using OnlineSOs.Misc;
using OnlineSOs.Replies.Special;
using TransceiverUtils.Multicommands;
using Xunit;

namespace Backend.Tests.TransceiverUtils
{
    public class ClientMulticommandProcessorTests
    {
        private class Server : IMulticommandResultsServiceClient
        {
            public readonly List<MulticommandServerMessage> Received = new List<MulticommandServerMessage>();
            public readonly Queue<MulticommandServerReply> Replies = new Queue<MulticommandServerReply>();

            public MulticommandServerReply SendMulticommandResults(MulticommandServerMessage msg)
            {
                Received.Add(msg);
                return Replies.Dequeue();
            }
        }

        private class Key : IClientCommandProcessor
        {
            public List<CLIQAPIClientCommandProcessedResult> ProcessClientCommands(List<byte[]> commandsToProcess) =>
                commandsToProcess.ConvertAll(c => new CLIQAPIClientCommandProcessedResult(new[] { (byte)(c[0] + 1) }, 0, true));
        }

        private class PinCard : IPINPUKShowingManager
        {
            public ProtectedString ShowKeyPINCard() => ProtectedString.From("1234");
        }

        [Fact]
        public void RunsTheServersCommandsAndAnswersItsPinRequestUntilDone()
        {
            var server = new Server();
            server.Replies.Enqueue(new MulticommandServerReply("op", MulticommandOperation.ChangePIN, null, 2, false, 1));
            server.Replies.Enqueue(new MulticommandServerReply("op", MulticommandOperation.ChangePIN, true, 0));
            var first = new MulticommandServerReply("op", MulticommandOperation.ChangePIN, new List<byte[]> { new byte[] { 0x10 } }, 1, false, 0);

            var last = new ClientMulticommandProcessor(null).ProcessClientCommands(ProtectedString.From("token"), server, new Key(),
                new PinCard(), null, null, first, AACompanyCodeSO.Belderia);

            Assert.True(last.Done);
            Assert.Equal(2, server.Received.Count);
            Assert.Equal(new[] { new byte[] { 0x11 } }, server.Received[0].CommandResponses);
            Assert.Equal(Encoding.ASCII.GetBytes("1234"), server.Received[1].Data);
            Assert.Equal(2, server.Received[1].Status);
            Assert.All(server.Received, m => Assert.Equal(AACompanyCodeSO.Belderia, m.AACompanyCode));
        }
    }
}
