using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.General;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.AdministrationServicesInstallati
{
    public class BrandingCodesServiceTests
    {
        [Fact]
        public void ABrandingCodeIsLookedUpInTheBrandingCodesContainer()
        {
            var code = Mock.Of<IBrandingCode>();
            var container = new Mock<IBrandingCodesEntityContainer>();
            container.Setup(c => c.GetBrandingCodeByCode(41)).Returns(code);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IBrandingCodesDataContainer>().GetEntityContainer<IBrandingCodesEntityContainer>()).Returns(container.Object);

            IBrandingCodesService service = new global::AdministrationServices.BrandingCodesServices.BrandingCodesService(factory.Object);

            Assert.Same(code, service.GetBrandingCodeByCode(41));
        }
    }
}
