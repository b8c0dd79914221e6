using CustomizationServices.InstallationRightsService;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Services.Functionality;
using Moq;
using Xunit;

namespace Backend.Tests.CustomizationServices
{
    public class InstallationRightsServiceTests
    {
        [Fact]
        public void TheRightsOfTheInstallationAreReadOnceUntilALoadIsForced()
        {
            var container = new Mock<IInstallationRightsEntityContainer>();
            container.Setup(c => c.GetInstallationRightsByID(3)).Returns(Mock.Of<IInstallationRights>(r =>
                r.CanCreateCLIQGoSystems && r.MaxNumOfCLIQGoCylinders == 40 && r.IsCustomerEmailMandatory && r.RecordVersion == 2));
            var customization = new Mock<ICustomizationDataContainer>();
            customization.As<IDataContainer>().Setup(d => d.GetEntityContainer<IInstallationRightsEntityContainer>()).Returns(container.Object);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>()).Returns(customization.Object);
            var service = new InstallationRightsService(factory.Object);

            Assert.False(service.System.CanCreateCLIQGoSystems);
            service.LoadInstallationRights(3);
            service.LoadInstallationRights(3);

            Assert.True(service.IsDataLoaded);
            Assert.True(service.System.CanCreateCLIQGoSystems);
            Assert.Equal(40, service.System.MaxNumberOfCLIQGoCylinders);
            Assert.True(service.Customer.IsEmailMandatory);
            Assert.False(service.Customer.IsCityMandatory);
            Assert.Equal(2, service.RecordVersion);
            container.Verify(c => c.GetInstallationRightsByID(3), Times.Once());
            service.LoadInstallationRights(3, true);
            container.Verify(c => c.GetInstallationRightsByID(3), Times.Exactly(2));
        }
    }
}
