using System;
using System.Linq;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using ClientCLIQAPIs;
using Xunit;

namespace Backend.Tests.ClientCLIQAPIs
{
    public class ClientCLIQAPICommandProcessingTests
    {
        private class Dispatcher : IClientCLIQAPICustomCommandProcessorDispatcher, IClientCLIQAPIRemotePDCommandProcessorDispatcher
        {
            public byte[] Received;

            public bool DispatchCustomCommand(ref byte[] commandAnswer, ref int result, byte[] command)
            {
                Received = command;
                commandAnswer = new byte[] { 0xAB };
                result = 17;
                return true;
            }

            public byte DispatchRemotePDCommand(ref byte[] commandAnswer, byte[] command)
            {
                Received = command;
                commandAnswer = new byte[] { 0xCD };
                return 0;
            }
        }

        private static byte[] CustomFrame()
        {
            var query = CLIQAPICommandUtils.BuildCustomQueryCommand(CLIQAPIPDPort.Key, 0x02, new byte[] { 7, 8 });
            return new[] { query.KEY, query.ADR, query.SRC, query.CMD, query.SLN }.Concat(query.DTA).Concat(new[] { query.CKS }).ToArray();
        }

        [Fact]
        public void CustomCommandBuiltByTheAPIReachesTheDispatcher()
        {
            var dispatcher = new Dispatcher();
            var frame = CustomFrame();

            var result = new ClientCLIQAPICustomCommandClientProcessor(dispatcher).ProcessClientCustomCommand(frame);

            Assert.Same(frame, dispatcher.Received);
            Assert.Equal(new byte[] { 0xAB }, result.Response);
            Assert.Equal(17, result.Result);
        }

        [Fact]
        public void CustomCommandWithBadChecksumGetsAWrongChecksumReply()
        {
            var dispatcher = new Dispatcher();
            var frame = CustomFrame();
            frame[frame.Length - 1] ^= 0xFF;

            var result = new ClientCLIQAPICustomCommandClientProcessor(dispatcher).ProcessClientCustomCommand(frame);

            Assert.Null(dispatcher.Received);
            Assert.Equal(1, result.Result);
            Assert.Equal(new byte[] { 0x98, frame[1], frame[2], 0x01, 0x00 }, result.Response.Take(5).ToArray());
            Assert.Equal(0, result.Response.Sum(b => b) % 256);
        }

        [Fact]
        public void RemotePDCommandBuiltByTheAPIIsCheckedAndDispatched()
        {
            var query = CLIQAPICommandUtils.BuildRemotePDQueryCommand(0x03, new byte[] { 1, 2, 3 });
            var frame = new[] { query.KEY, query.SRC, query.CMD }.Concat(BitConverter.GetBytes(query.SLN)).Concat(query.DTA).Concat(new[] { query.CKS }).ToArray();
            var dispatcher = new Dispatcher();
            var processor = new ClienCLIQAPIRemotePDCommandClientProcessor(dispatcher);

            Assert.Equal(new byte[] { 0xCD }, processor.ProcessClientRemotePDCommand(frame).Response);

            frame[7] ^= 0x01;
            Assert.Equal(0xA0, processor.ProcessClientRemotePDCommand(frame).Result);
        }
    }
}
