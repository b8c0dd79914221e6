using CustomExceptions.DataManager;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Installation;
using Moq;
using Xunit;
using AdministrationServices.InstallationServices;

namespace Backend.Tests.AdministrationServicesInstallati
{
    public class InstallationServiceTests
    {
        [Fact]
        public void AnInstallationIsReadFromTheMiscContainerAndAMissingContainerIsReported()
        {
            var factory = new Mock<IClassFactory>();
            var container = new Mock<IInstallationEntityContainer>();
            var installation = new Mock<IInstallation>().Object;
            container.Setup(c => c.GetInstallationByID(3)).Returns(installation);
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IInstallationEntityContainer>()).Returns(container.Object);

            Assert.Same(installation, new InstallationService(factory.Object).GetInstallationByID(3));

            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IMiscDataContainer>().GetEntityContainer<IInstallationEntityContainer>()).Returns((IInstallationEntityContainer)null);
            Assert.Throws<DataContainerNotFoundException>(() => new InstallationService(factory.Object).GetInstallationByID(3));
        }
    }
}
