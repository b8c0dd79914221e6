using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.KeyAccessesService
{
    public class KeyAccessesServiceTests
    {
        [Fact]
        public void WhetherDynamicFullAccessesGoIsAskedOfTheSystemsKeyAccesses()
        {
            var container = new Mock<IKeyAccessesEntityContainer>();
            var keys = new[] { 1, 2 };
            container.Setup(c => c.NeedsToRemoveDynamicFullAccesses(3, 9, keys)).Returns(true);
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<IKeyAccessesEntityContainer>()).Returns(container.Object);

            Assert.True(new global::KeyAccessesService.KeyAccessesService(context.Object).NeedsToRemoveDynamicFullAccesses(3, 9, keys));
        }
    }
}
