using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Moq;
using Xunit;

namespace Backend.Tests.AdministrationServicesInstallati
{
    public class InstallationCountersServiceTests
    {
        [Fact]
        public async Task TheNextUserIDIsReservedInTheInstallationsCounters()
        {
            var counters = new Mock<IInstallationCountersEntityContainer>();
            counters.Setup(c => c.GetNextIDUserAsync(2)).ReturnsAsync(41);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICountersDataContainer>().GetEntityContainer<IInstallationCountersEntityContainer>()).Returns(counters.Object);

            Assert.Equal(41, await new global::AdministrationServices.InstallationCountersService.InstallationCountersService(factory.Object).GetNextIDUserAsync(2));
        }
    }
}
