using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Installation;
using Moq;
using Xunit;

namespace Backend.Tests.AdministrationServicesCompanyDat
{
    public class CompanyDataServiceTests
    {
        [Fact]
        public void AnInstallationsCompanyDataComesFromTheMiscContainer()
        {
            var container = new Mock<ICompanyDataEntityContainer>();
            var data = new Mock<ICompanyData>().Object;
            container.Setup(c => c.GetCompanyDataByID(8)).Returns(data);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<ICompanyDataEntityContainer>()).Returns(container.Object);

            Assert.Same(data, new global::AdministrationServices.CompanyDataServices.CompanyDataService(factory.Object).GetCompanyData(8));
        }
    }
}
