using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.SystemServicesKeyGroupsService
{
    public class KeyGroupsServiceTests
    {
        [Fact]
        public async Task AKeyGroupRangeIsCreatedInTheServicesSystem()
        {
            var container = new Mock<IKeyGroupsEntityContainer>();
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<IKeyGroupsEntityContainer>()).Returns(container.Object);
            context.Setup(c => c.System.Ref_IDInstallation).Returns(3);
            context.Setup(c => c.System.ID).Returns(9);
            container.Setup(c => c.CreateKeyGroupsRangeAsync(3, 9, 5)).ReturnsAsync(5);

            Assert.Equal(5, await new global::SystemServices.KeyGroupsService.KeyGroupsService(new Mock<IClassFactory>().Object, context.Object).CreateKeyGroupsRangeAsync(5));
        }
    }
}
