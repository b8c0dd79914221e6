using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Maintenance;
using Moq;
using Xunit;

namespace Backend.Tests.MaintenanceService
{
    public class MaintenanceServiceTests
    {
        [Fact]
        public async Task TheMaintenanceWindowsToInformComeFromTheMiscContainer()
        {
            var container = new Mock<IMaintenanceEntityContainer>();
            var windows = new List<IMaintenanceItem>();
            container.Setup(c => c.GetMaintenanceWindowsToInformAsync()).ReturnsAsync(windows);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IMaintenanceEntityContainer>()).Returns(container.Object);

            Assert.Same(windows, await new global::MaintenanceService.MaintenanceService(factory.Object).GetMaintenanceWindowsToInformAsync());
        }
    }
}
