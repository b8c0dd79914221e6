using CustomExceptions.Entities.CLIQ;
using OnlineSOUtils.Conversions;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class CLIQProgrammingSOConversionsTests
    {
        [Fact]
        public void ProgrammingCodesComeBackAsTheSameBytes()
        {
            // The secure session context data carries these codes as single bytes.
            for (byte code = 1; code <= 4; code++)
                Assert.Equal(code, CLIQProgrammingSOConversions.ProgrammingModeSOToByte(CLIQProgrammingSOConversions.ByteToProgrammingModeSO(code)));
            for (byte code = 1; code <= 5; code++)
                Assert.Equal(code, CLIQProgrammingSOConversions.DownloadedStatusToByte(CLIQProgrammingSOConversions.ByteToDownloadedStatus(code)));

            Assert.Throws<CLIQProgrammingFirmwareDownloadedStatusNotValidException>(() => CLIQProgrammingSOConversions.ByteToDownloadedStatus(0));
        }
    }
}
