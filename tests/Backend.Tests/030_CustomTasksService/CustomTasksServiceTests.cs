using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Moq;
using Xunit;

namespace Backend.Tests.CustomTasksService
{
    public class CustomTasksServiceTests
    {
        [Fact]
        public async Task RebuildingTheBackupListStartsInTheCustomTasksContainer()
        {
            var container = new Mock<ICustomTasksEntityContainer> { DefaultValue = DefaultValue.Mock };
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomTasksDataContainer>().GetEntityContainer<ICustomTasksEntityContainer>()).Returns(container.Object);

            Assert.NotNull(await new global::CustomTasksService.CustomTasksService(factory.Object).StartRebuildingBackupInfoListAsync());
            container.Verify(c => c.StartRebuildingBackupInfoListAsync());
        }
    }
}
