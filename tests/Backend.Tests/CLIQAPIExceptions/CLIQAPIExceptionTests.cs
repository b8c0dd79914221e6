using CLIQAPI.Exceptions.Base;
using CLIQAPI.RemotePD.Base;
using Xunit;

namespace Backend.Tests.CLIQAPIExceptions
{
    public class CLIQAPIExceptionTests
    {
        [Fact]
        public void ReportNamesTheTypeAndAddsOnlyANonzeroErrorCode()
        {
            CLIQAPIException withCode = new CLIQAPIRemotePDException(null, 5);
            var withoutCode = new CLIQAPIRemotePDException(null);

            Assert.Contains("Full name: " + typeof(CLIQAPIRemotePDException).FullName, withCode.ToString());
            Assert.Contains("ErrorCode = 5", withCode.ToString());
            Assert.DoesNotContain("Custom Data", withoutCode.ToString());
        }
    }
}
