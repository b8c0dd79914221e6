using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.AdministrationServicesCompanyDat
{
    public class CustomersServiceTests
    {
        [Fact]
        public async Task ACustomerFieldEditGoesToTheCustomersContainerAndReturnsTheNewVersion()
        {
            var container = new Mock<ICustomersEntityContainer>();
            container.Setup(c => c.SetCustomerFieldAsync(2, 5, 7, 3, "old", "new", "SE")).ReturnsAsync(8);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomersDataContainer>().GetEntityContainer<ICustomersEntityContainer>()).Returns(container.Object);

            ICustomersService service = new global::AdministrationServices.CustomersServices.CustomersService(factory.Object);

            Assert.Equal(8, await service.SetCustomerFieldAsync(2, 5, 7, 3, "old", "new", "SE"));
        }
    }
}
