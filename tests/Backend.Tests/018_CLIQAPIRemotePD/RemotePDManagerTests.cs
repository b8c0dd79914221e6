using CLIQAPI.Exceptions.RemotePD;
using CLIQAPIRemotePD;
using RPDProgAPI;
using Xunit;

namespace Backend.Tests.CLIQAPIRemotePD
{
    public class RemotePDManagerTests
    {
        [Fact]
        public void WithoutAnAnsweringDeviceDetectionFindsNothingAndCallsCarryTheLibraryCode()
        {
            Assert.True(RemotePDManager.IsAPIRegistered());
            Assert.Null(RemotePDManager.GetRemotePDIdentityAutoDetected(3));

            var wipe = Assert.Throws<CLIQAPIRemotePDWipeException>(() => RemotePDManager.Wipe());
            Assert.Equal(RPDAPIClass.NoDevice, wipe.ErrorCode);
        }
    }
}
