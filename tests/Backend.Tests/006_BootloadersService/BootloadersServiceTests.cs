using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Moq;
using Xunit;

namespace Backend.Tests.BootloadersService
{
    public class BootloadersServiceTests
    {
        [Fact]
        public void TheBootloaderSummaryComesFromTheElectronicProductsContainer()
        {
            var container = new Mock<IBootloadersEntityContainer>();
            var summary = new Mock<IBootloadersSummaryByType>().Object;
            container.Setup(c => c.GetBootloadersSummaryByType()).Returns(summary);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>().GetEntityContainer<IBootloadersEntityContainer>()).Returns(container.Object);

            Assert.Same(summary, new global::BootloadersService.BootloadersService(factory.Object).GetBootloadersSummaryByType());
        }
    }
}
