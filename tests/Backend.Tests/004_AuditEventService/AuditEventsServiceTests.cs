using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Misc;
using Moq;
using Xunit;

namespace Backend.Tests.AuditEventService
{
    public class AuditEventsServiceTests
    {
        [Fact]
        public void AFilteredRangeOfAuditEventsComesFromTheAuditEventsContainer()
        {
            var container = new Mock<IAuditEventsEntityContainer>();
            var filter = new AuditEventsFilterInformation();
            var range = new Mock<IAuditEventsRangeInformation>().Object;
            container.Setup(c => c.GetAuditEventsRange(filter, 1, 50)).Returns(range);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IAuditEventsDataContainer>().GetEntityContainer<IAuditEventsEntityContainer>()).Returns(container.Object);

            Assert.Same(range, new global::AuditEventService.AuditEventsService(factory.Object).GetAuditEventsRange(filter, 1, 50));
        }
    }
}
