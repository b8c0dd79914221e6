using CLIQAPIClientCommandProcessor;
using Xunit;

namespace Backend.Tests.CLIQAPIClientCommandProcessor
{
    public class ClientCommandProcessorTests
    {
        [Fact]
        public void FrameWhoseLengthDisagreesWithItsSLNIsRefusedBeforeThePort()
        {
            var malformed = ClientCommandProcessor.ProcessClientCommand(new byte[] { 0x82, 0x20, 0x80, 0x05, 0x03, 0x59 });

            Assert.False(malformed.Executed);
            Assert.Equal(-1, malformed.Result);
            Assert.Null(malformed.Response);
        }
    }
}
