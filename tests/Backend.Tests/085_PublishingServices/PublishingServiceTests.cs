using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Moq;
using Xunit;

namespace Backend.Tests.PublishingServices
{
    public class PublishingServiceTests
    {
        [Fact]
        public async Task ASystemIsPublishedThroughThePublishingContainer()
        {
            var container = new Mock<IPublishingEntityContainer>();
            container.Setup(c => c.PublishSystem(3, 9)).Returns(Task.CompletedTask);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IPublishingDataContainer>().GetEntityContainer<IPublishingEntityContainer>()).Returns(container.Object);

            await new global::PublishingServices.PublishingService(factory.Object).PublishSystem(3, 9);

            container.Verify(c => c.PublishSystem(3, 9));
        }
    }
}
