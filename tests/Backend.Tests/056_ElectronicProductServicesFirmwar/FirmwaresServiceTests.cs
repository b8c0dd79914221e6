using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Moq;
using Xunit;

namespace Backend.Tests.ElectronicProductServicesFirmwar
{
    public class FirmwaresServiceTests
    {
        [Fact]
        public void AFirmwareIsReadFromTheElectronicProductsContainer()
        {
            var container = new Mock<IFirmwaresEntityContainer>();
            var firmware = new Mock<IFirmware>().Object;
            container.Setup(c => c.GetFirmwareByID(4)).Returns(firmware);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>().GetEntityContainer<IFirmwaresEntityContainer>()).Returns(container.Object);

            Assert.Same(firmware, new global::ElectronicProductServices.FirmwareService.FirmwaresService(factory.Object).GetFirmwareByID(4));
        }
    }
}
