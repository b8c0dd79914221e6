using CLIQAPI.Exceptions.Base;
using Interfaces.ClassFactory;
using Interfaces.Misc;
using Interfaces.Services;
using ClientCLIQAPIs;
using Moq;
using Xunit;

namespace Backend.Tests.ClientCLIQAPIs
{
    public class CLIQAPIServiceTests
    {
        /// <summary>
        /// With no programming device on the port, reading the token key fails with a device API
        /// error (which the polling loops catch) and leaves the port closed.
        /// </summary>
        [Fact]
        public void WithoutADeviceTheTokenKeyReadFailsAndLeavesThePortClosed()
        {
            var custom = new Mock<IClientCustomCommandProcessorDispatcher>();
            custom.As<IClientCLIQAPICustomCommandProcessorDispatcher>();
            var remote = new Mock<IClientRemotePDCommandProcessorDispatcher>();
            remote.As<IClientCLIQAPIRemotePDCommandProcessorDispatcher>();
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.General.Misc.GenerateCustomCommandDispatcher()).Returns(custom.Object);
            factory.Setup(f => f.General.Misc.GenerateRemotePDCommandDispatcher()).Returns(remote.Object);

            ICLIQAPIService service = new CLIQAPIService(factory.Object);
            service.SetComPortSettings(250, 115200);

            Assert.ThrowsAny<CLIQAPIException>(() => service.GetTokenKeyElementIdentity());
            Assert.False(CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened());
        }
    }
}
