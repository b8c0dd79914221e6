using CustomExceptions.General.Others;
using Xunit;

namespace Backend.Tests.Types
{
    public class CommandNameProviderTests
    {
        [Fact]
        public void CommandErrorNamesAKnownCommandAndShowsAnUnknownOneAsHex()
        {
            Assert.Equal("Cannot execute command: 0x04 (KFirmwareCommand_ReqVer), Error code: 3",
                new ExecuteCommandException(4, 3).Message);
            Assert.Equal("Cannot execute command: 0xFE, Error code: 3",
                new ExecuteCommandException(0xFE, 3).Message);
        }
    }
}
