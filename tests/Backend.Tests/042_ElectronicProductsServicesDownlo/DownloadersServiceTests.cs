using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Moq;
using Xunit;

namespace Backend.Tests.ElectronicProductsServicesDownlo
{
    public class DownloadersServiceTests
    {
        [Fact]
        public async Task ADownloaderIsReadFromTheElectronicProductsContainer()
        {
            var container = new Mock<IDownloadersEntityContainer>();
            var downloader = new Mock<IDownloader>().Object;
            container.Setup(c => c.GetDownloaderByID(4)).Returns(downloader);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>().GetEntityContainer<IDownloadersEntityContainer>()).Returns(container.Object);

            Assert.Same(downloader, await new global::ElectronicProductsServices.DownloadersService.DownloadersService(factory.Object).GetDownloaderByIDAsync(4));
        }
    }
}
