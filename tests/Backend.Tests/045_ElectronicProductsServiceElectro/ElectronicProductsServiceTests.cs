using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.ElectronicProducts;
using Moq;
using Xunit;

namespace Backend.Tests.ElectronicProductsServiceElectro
{
    public class ElectronicProductsServiceTests
    {
        [Fact]
        public async Task AProductFileIsImportedThroughTheServiceTransceiver()
        {
            var dispatcher = new Mock<IElectronicProductsTransceiverDispatcher>();
            var file = new byte[] { 1, 2 };
            var statistics = new Mock<IImportElectronicProductsStatistics>().Object;
            dispatcher.Setup(d => d.ImportElectronicProducts(file, true)).ReturnsAsync(statistics);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.General.Communications.GenerateTransceiver().ElectronicProductsDispatcher).Returns(dispatcher.Object);

            var service = new global::ElectronicProductsService.ElectronicProductsService.ElectronicProductsService(factory.Object);

            Assert.Same(statistics, await service.ImportElectronicProducts(file, true));
        }
    }
}
