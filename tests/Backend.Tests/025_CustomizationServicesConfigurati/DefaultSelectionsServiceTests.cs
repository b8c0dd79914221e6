using CustomExceptions.Services.CustomizationServices.DefaultSelectionsService;
using Interfaces.Services;
using Types.Services.Customization.DefaultSelections;
using Xunit;

namespace Backend.Tests.CustomizationServices
{
    public class DefaultSelectionsServiceTests
    {
        [Fact]
        public void AStoredPathIsReadBackAndAnUnknownOneIsReportedMissing()
        {
            IDefaultSelectionsService service = new global::CustomizationServices.DefaultSelectionsService.DefaultSelectionsService();
            service.SetPath("ElectronicProductsStorage", "/exports");

            Assert.True(service.ExistsPath("ElectronicProductsStorage"));
            Assert.Equal("/exports", service.GetPath("ElectronicProductsStorage"));
            Assert.False(service.ExistsPath("Backups"));
            var missing = Assert.Throws<DefaultSelectionsItemNotFoundException>(() => service.GetPath("Backups"));
            Assert.Equal(DefaultSelectionsCategory.Paths, missing.Category);
        }
    }
}
