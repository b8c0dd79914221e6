using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.MechanicalKeysServices
{
    public class MechanicalKeysServiceTests
    {
        [Fact]
        public async Task TheMechanicalKeysAreLoadedIntoTheSystemsContainer()
        {
            var container = new Mock<IMechanicalKeysEntityContainer>();
            container.Setup(c => c.LoadMechanicalKeysAsync()).Returns(Task.CompletedTask);
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<IMechanicalKeysEntityContainer>()).Returns(container.Object);

            await new global::MechanicalKeysServices.MechanicalKeysService(new Mock<IClassFactory>().Object, context.Object).LoadMechanicalKeys();

            container.Verify(c => c.LoadMechanicalKeysAsync());
        }
    }
}
