using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.General;
using Moq;
using Xunit;

namespace Backend.Tests.ResellersService
{
    public class ResellersServiceTests
    {
        [Fact]
        public async Task AResellerIsReadFromTheResellersContainer()
        {
            var container = new Mock<IResellersEntityContainer>();
            var reseller = new Mock<IReseller>().Object;
            container.Setup(c => c.GetResellerByID(6)).Returns(reseller);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IResellersDataContainer>().GetEntityContainer<IResellersEntityContainer>()).Returns(container.Object);

            Assert.Same(reseller, await new global::ResellersService.ResellersService(factory.Object).GetResellerByIDAsync(6));
        }
    }
}
