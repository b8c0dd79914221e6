using CustomizationServices.ConfigurationService.ConfigurationDataParts;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.CustomizationServicesConfigurati
{
    [Collection("IoC")]
    public class ConfigurationDataPreselectedElectronicProductsTests
    {
        [Fact]
        public void ADefaultProductIsLookedUpByItsIDAndNoneIsAskedForWhileUnset()
        {
            var products = new Mock<IElectronicProductsService>();
            var product = new Mock<IElectronicProduct>();
            product.SetupGet(p => p.ID).Returns(17);
            products.Setup(p => p.GetElectronicProductByID(17)).Returns(product.Object);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.ServiceManager().GetService<IElectronicProductsService>()).Returns(products.Object);
            ConfigurationDataPreselectedElectronicProducts.ClassFactory = factory.Object;
            var settings = new ConfigurationDataPreselectedElectronicProducts();

            Assert.Null(settings.AAKeyElectronicProduct);
            products.Verify(p => p.GetElectronicProductByID(It.IsAny<int>()), Times.Never());

            settings.AAKeyElectronicProduct = product.Object;
            Assert.Equal(17, settings.AAKeyElectronicProductID);
            Assert.Same(product.Object, settings.AAKeyElectronicProduct);
            Assert.Same(product.Object, settings.AAKeyElectronicProduct);
            products.Verify(p => p.GetElectronicProductByID(17), Times.Once());

            settings.AAKeyElectronicProduct = null;
            Assert.Equal(0, settings.AAKeyElectronicProductID);
        }
    }
}
