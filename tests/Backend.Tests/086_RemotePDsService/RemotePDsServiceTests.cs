using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Base;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.RemotePDsService
{
    public class RemotePDsServiceTests
    {
        [Fact]
        public void TheRemotePDSummaryIsTheServicesSystems()
        {
            var container = new Mock<IRemotePDsEntityContainer>();
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<IRemotePDsEntityContainer>()).Returns(container.Object);
            var system = new Mock<Interfaces.Entities.Systems.ISystem>();
            system.Setup(s => s.Ref_IDInstallation).Returns(3);
            system.As<IEntitySimpleIdentifiable>().Setup(s => s.ID).Returns(9);
            context.Setup(c => c.System).Returns(system.Object);
            var summary = new Mock<Interfaces.Entities.Systems.Summaries.IRemotePDsSummaryByType>().Object;
            container.Setup(c => c.GetRemotePDsSummaryByType(3, 9)).Returns(summary);

            Assert.Same(summary, new global::RemotePDsService.RemotePDsService(new Mock<IClassFactory>().Object, context.Object).GetRemotePDsSummaryByType());
        }
    }
}
