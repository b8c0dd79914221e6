using System.Collections.Generic;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Moq;
using OnlineSOs.Entities.ElectronicProductMapping;
using OnlineSOs.Misc;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    public class ElectronicProductsMappingDispatcherTests
    {
        [Fact]
        public void MappingsAreReadWithTheSessionTokenAndNoAnswerGivesAnEmptyList()
        {
            var session = new Mock<IApplicationContextServiceSession>();
            session.SetupProperty(s => s.AccessToken, ProtectedString.From("token-1"));
            var context = new Mock<IApplicationContextService>();
            context.Setup(c => c.Session).Returns(session.Object);
            var service = new Mock<IAdministratorElectronicProductsServiceContract>();
            var mapping = new ExistingElectronicProductMappingSo();
            service.Setup(s => s.GetAllElectronicProductMappings("token-1")).Returns(new[] { mapping });
            service.Setup(s => s.GetAllElectronicProductMappings("token-2")).Returns((ExistingElectronicProductMappingSo[])null);
            var dispatcher = new ElectronicProductsMappingDispatcher(service.Object, context.Object, new WebJobRunner(Mock.Of<IJobManager>()));

            Assert.Equal(new List<ExistingElectronicProductMappingSo> { mapping }, dispatcher.GetAllElectronicProductMappingsAsync().Result);

            session.Object.AccessToken = ProtectedString.From("token-2");
            Assert.Empty(dispatcher.GetAllElectronicProductMappingsAsync().Result);
        }
    }
}
