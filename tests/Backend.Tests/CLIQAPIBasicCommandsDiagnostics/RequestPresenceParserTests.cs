using System.Linq;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics.Parser.RequestParser;
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator;
using Xunit;

namespace Backend.Tests.CLIQAPIBasicCommandsDiagnostics
{
    public class RequestPresenceParserTests
    {
        private static CLIQAPIResponseCommand Reply(byte fCode, params byte[] groupAndUnit)
        {
            return new CLIQAPIResponseCommand { DTA = new byte[] { 10 }.Concat(Enumerable.Repeat((byte)'A', 15)).Concat(new[] { fCode }).Concat(groupAndUnit).Concat(new byte[] { 4, 0x3C, 0 }).ToArray() };
        }

        [Fact]
        public void GroupAndUnitWidthsFollowTheFCode()
        {
            var parser = new RequestResponseParser(new ResponseParserValidator());

            var normal = parser.ParseRequestPresenceResponse(Reply(CLIQAPIConversions.CLIQAPIFCodeToByte(CLIQAPIFCode.Key), 0x34, 0x12, 0x07, 0x00));
            Assert.Equal(0x1234, normal.GroupNumber);
            Assert.Equal(7, normal.UnitNumber);
            Assert.Equal(60, normal.Offset);

            var remote = parser.ParseRequestPresenceResponse(Reply(CLIQAPIConversions.CLIQAPIFCodeToByte(CLIQAPIFCode.CLIQ_GO_REMOTE), 0x34, 0x12, 0x07, 0x09));
            Assert.Equal(0x071234, remote.GroupNumber);
            Assert.Equal(9, remote.UnitNumber);
        }
    }
}
