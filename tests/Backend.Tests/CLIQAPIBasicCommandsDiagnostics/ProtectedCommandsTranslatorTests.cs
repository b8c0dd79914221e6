using System.Linq;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics;
using OnlineSOs.Replies.Diagnostics;
using Optional;
using Xunit;

namespace Backend.Tests.CLIQAPIBasicCommandsDiagnostics
{
    public class ProtectedCommandsTranslatorTests
    {
        private class DataParser : ICliqElementIndexedResponseParser<string>
        {
            public string Parse(int index, CLIQAPIResponseCommand responseCommand)
            {
                return index + ":" + string.Join(",", responseCommand.DTA);
            }
        }

        private static ProtectedCommandServerReply Reply(int index, int resultCode, params byte[] data)
        {
            var frame = new byte[] { 0x84, 0x20, 0x80, 0x11, (byte)data.Length }.Concat(data).Concat(new byte[] { 0 }).ToArray();
            return new ProtectedCommandServerReply { CommandResult = frame, CommandResultCode = resultCode, Index = index.Some() };
        }

        [Fact]
        public void SplitRepliesAreJoinedPerIndexAndFailedOnesDropped()
        {
            var replies = new[] { Reply(1, 0, 9, 8), Reply(1, 0, 7, 6), Reply(2, 0, 5), Reply(3, 4, 1) };

            var parsed = new BlockProtectedCommandsTranslator(new CliqApiResponseCommandFactory()).Translate(replies, new DataParser());

            Assert.Equal(new[] { "1:9,7,6", "2:5" }, parsed);
        }
    }
}
