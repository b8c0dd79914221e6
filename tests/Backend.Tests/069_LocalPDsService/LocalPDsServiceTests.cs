using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.LocalPDsService
{
    public class LocalPDsServiceTests
    {
        [Fact]
        public async Task TheLocalPDsAreLoadedIntoTheSystemsContainer()
        {
            var container = new Mock<ILocalPDsEntityContainer>();
            container.Setup(c => c.LoadLocalPDsAsync()).Returns(Task.CompletedTask);
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<ILocalPDsEntityContainer>()).Returns(container.Object);

            await new global::LocalPDsService.LocalPDsService(new Mock<IClassFactory>().Object, context.Object).LoadLocalPDs();

            container.Verify(c => c.LoadLocalPDsAsync());
        }
    }
}
