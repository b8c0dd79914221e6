using System.Threading.Tasks;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.SystemServicesSystemService
{
    public class SystemServiceTests
    {
        [Fact]
        public async Task TheContextsSystemIsLoadedByItsInstallationAndID()
        {
            var container = new Mock<ISystemEntityContainer>();
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<ISystemEntityContainer>()).Returns(container.Object);
            context.Setup(c => c.System.Installation.ID).Returns(3);
            context.Setup(c => c.System.ID).Returns(9);
            container.Setup(c => c.LoadSystemAsync(3, 9)).Returns(Task.CompletedTask);

            await new global::SystemServices.SystemService.SystemService { SystemContext = context.Object }.LoadSystemAsync();

            container.Verify(c => c.LoadSystemAsync(3, 9));
        }
    }
}
