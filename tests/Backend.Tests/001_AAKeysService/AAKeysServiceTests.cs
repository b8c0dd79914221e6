using System.Threading.Tasks;
using CustomExceptions.DataManager;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Programming;
using Moq;
using Xunit;

namespace Backend.Tests.AAKeysService
{
    public class AAKeysServiceTests
    {
        private static Mock<IClassFactory> Factory(IAAKeysEntityContainer container)
        {
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IAAKeysDataContainer>().GetEntityContainer<IAAKeysEntityContainer>()).Returns(container);
            return factory;
        }

        [Fact]
        public async Task AnAAKeyIsProgrammedThroughTheAAKeysContainer()
        {
            var container = new Mock<IAAKeysEntityContainer>();
            var result = new Mock<IAAKeyProgrammingResult>().Object;
            container.Setup(c => c.ProgramAAKeyAsync(4, "M-1")).ReturnsAsync(result);

            Assert.Same(result, await new global::AAKeysService.AAKeysService(Factory(container.Object).Object).ProgramAAKeyAsync(4, "M-1"));
        }

        [Fact]
        public void EveryCallFailsWhileTheContainerIsMissing()
        {
            var service = new global::AAKeysService.AAKeysService(Factory(null).Object);

            Assert.Throws<DataContainerNotFoundException>(() => service.GetAAKeyByID(1));
        }
    }
}
