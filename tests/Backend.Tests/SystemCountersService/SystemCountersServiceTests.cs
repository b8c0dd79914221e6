using System;
using System.Threading.Tasks;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.SystemCountersService
{
    public class SystemCountersServiceTests
    {
        [Fact]
        public async Task ANewIDIsHandedOutOnlyFromLoadedCounters()
        {
            var counters = new Mock<ISystemCountersEntityContainer>();
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<ISystemCountersEntityContainer>()).Returns(counters.Object);
            counters.Setup(c => c.GetNextIDCylinderAsync()).ReturnsAsync(12);
            var service = new global::SystemCountersService.SystemCountersService(context.Object);

            Assert.Equal(12, await service.GetNextIDCylinderAsync());
            counters.Verify(c => c.CheckDataIsLoaded());

            counters.Setup(c => c.CheckDataIsLoaded()).Throws(new InvalidOperationException());
            Assert.IsType<InvalidOperationException>(Record.Exception(() => { service.GetNextIDCylinderAsync(); }));
            counters.Verify(c => c.GetNextIDCylinderAsync(), Times.Once());
        }
    }
}
