using CLIQAPI.Exceptions.ACKs;
using CLIQAPI.Exceptions.Others;
using CLIQAPI.Utils.ACKs;
using CLIQAPI.Utils.ExceptionUtils;
using CLIQAPIConstants;
using Xunit;

namespace Backend.Tests.CLIQAPI
{
    public class ErrorCodeTests
    {
        [Fact]
        public void ReplyACKsBecomeTheCodesTheExceptionGeneratorMaps()
        {
            Assert.Equal(0, CLIQAPIACKUtils.ACKToErrorCode(CLIQAPIACKs.Executed));
            CLIQAPIExceptionGenerator.ThrowException(CLIQAPIACKUtils.ACKToErrorCode(CLIQAPIACKs.Executed));

            Assert.Throws<CLIQAPIACKUnknownCommandCodeException>(() => CLIQAPIExceptionGenerator.ThrowException(CLIQAPIACKUtils.ACKToErrorCode(CLIQAPIACKs.UnknownCommandCode)));
            Assert.Throws<CLIQAPIACKElementNotPresentException>(() => CLIQAPIExceptionGenerator.ThrowException(CLIQAPIACKUtils.ACKToErrorCode(CLIQAPIACKs.ElementNotPresent)));
            Assert.Throws<CLIQAPIUnknownException>(() => CLIQAPIExceptionGenerator.ThrowException(CLIQAPIACKUtils.ACKToErrorCode(CLIQAPIACKs.WrongMode)));
        }
    }
}
