using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Installation;
using Interfaces.Services.ApplicationContext;
using Interfaces.ServerOperationResults;
using Interfaces.Services.Replies;
using Moq;
using Xunit;
using ContextService = ApplicationServices.ApplicationContextServices.ApplicationContextService;

namespace Backend.Tests.SystemServicesSystemsService
{
    public class SystemsServiceTests
    {
        [Fact]
        public async Task ASystemIsCreatedInTheCurrentInstallationOfTheSession()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            var context = new ContextService(factory.Object);
            var installation = new Mock<IInstallation>();
            installation.SetupGet(i => i.ID).Returns(7);
            context.Installation.CurrentInstallation = installation.Object;
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(context);
            var dispatcher = new Mock<ISystemsTransceiverDispatcher>();
            factory.Setup(f => f.General.Communications.GenerateTransceiver().SystemsDispatcher).Returns(dispatcher.Object);
            var info = new Mock<INewSystemInformation>().Object;
            var customer = new Mock<INewSystemCustomerInformation>().Object;
            var created = new Mock<ICreateSystemResult>().Object;
            dispatcher.Setup(d => d.CreateSystemAsync(7, info, customer)).ReturnsAsync(created);

            var result = await new global::SystemServices.SystemsService.SystemsService(factory.Object).CreateSystemAsync(info, customer);

            Assert.Same(created, result);
        }
    }
}
