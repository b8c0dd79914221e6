using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.ElectronicKeysService
{
    public class ElectronicKeysServiceTests
    {
        [Fact]
        public async Task AKeyIsCreatedOnlyInLoadedKeysAndTheRangeIsBuiltFromItsBounds()
        {
            var container = new Mock<IElectronicKeysEntityContainer>();
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<IElectronicKeysEntityContainer>()).Returns(container.Object);
            var key = new Mock<IElectronicKey>().Object;
            container.Setup(c => c.CreateElectronicKeyAsync(key)).Returns(Task.CompletedTask);
            var service = new global::ElectronicKeysService.ElectronicKeysService(new Mock<IClassFactory>().Object, context.Object);

            await service.CreateElectronicKeyAsync(key);
            container.Verify(c => c.CheckDataIsLoaded());
            container.Verify(c => c.CreateElectronicKeyAsync(key));

            var range = service.GetElectronicKeysRangeBySystem(10, 20);
            Assert.Equal(10, range.RangeFrom);
            Assert.Equal(20, range.RangeTo);
        }
    }
}
