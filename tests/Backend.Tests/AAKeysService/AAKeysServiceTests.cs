using CustomExceptions.DataManager;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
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
        public void EveryCallFailsWhileTheContainerIsMissing()
        {
            var service = new global::AAKeysService.AAKeysService(Factory(null).Object);

            Assert.Throws<DataContainerNotFoundException>(() => service.GetAAKeyByID(1));
        }
    }
}
