using CustomExceptions.DataManager;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Moq;
using Xunit;
using AdministrationServices.InstallationServices;

namespace Backend.Tests.AdministrationServices
{
    public class InstallationServiceTests
    {
        [Fact]
        public void AMissingMiscContainerIsReported()
        {
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IInstallationEntityContainer>()).Returns((IInstallationEntityContainer)null);

            Assert.Throws<DataContainerNotFoundException>(() => new InstallationService(factory.Object).GetInstallationByID(3));
        }
    }
}
