using System.Threading.Tasks;
using CustomizationServices.ConfigurationService;
using CustomizationServices.SetupOptionsService;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.UI.Configuration;
using Moq;
using Types.Entities.Systems;
using UIModel.Replies;
using Xunit;

namespace Backend.Tests.CustomizationServices
{
    public class ConfigurationAndSetupOptionsServiceTests
    {
        private static IClassFactory Factory<T>(T entityContainer) where T : class
        {
            var customization = new Mock<ICustomizationDataContainer>();
            customization.As<IDataContainer>().Setup(d => d.GetEntityContainer<T>()).Returns(entityContainer);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>()).Returns(customization.Object);
            return factory.Object;
        }

        [Fact]
        public void TheDCSSectionIsKeptUntilItsDeploymentEnvironmentIsWritten()
        {
            var environment = Mock.Of<IDCSDeploymentEnvironmentInformation>();
            var container = new Mock<IConfigurationEntityContainer>();
            container.Setup(c => c.GetConfigurationDataDCS()).Returns(() => Mock.Of<IConfigurationDataDCS>(d => d.DeploymentEnvironment == environment));
            container.Setup(c => c.SetDCSDeploymentEnvironment(4, environment)).Returns(5);
            var service = new ConfigurationService(Factory(container.Object));

            var dcs = service.ConfigurationData.DCS;
            Assert.Same(dcs, service.ConfigurationData.DCS);
            Assert.Same(environment, service.DCSDeploymentEnvironmentInformation);
            container.Verify(c => c.GetConfigurationDataDCS(), Times.Once());

            Assert.Equal(5, service.SetDCSDeploymentEnvironment(4, environment));
            Assert.NotSame(dcs, service.ConfigurationData.DCS);
            container.Verify(c => c.GetConfigurationDataDCS(), Times.Exactly(2));
        }

        [Fact]
        public async Task TheLocalPDPortSavedForTheComputerIsTheOneReadAfterwards()
        {
            var container = new Mock<ISetupOptionsEntityContainer>();
            container.Setup(c => c.SaveLocalPDComputerSetupOptionsAsync("PC1", 3, 9600)).Returns(Task.CompletedTask);
            container.Setup(c => c.LoadUserSetupOptionsAsync(1, 2)).ReturnsAsync(new UserSetupOptionsCombinedData { LockchartFlipped = true });
            var service = new SetupOptionsService(Factory(container.Object));

            Assert.True(service.ComputerOptions.LocalPD.IsDefault);
            await service.ComputerOptions.SaveLocalPDComputerSetupOptionsAsync("PC1", 3, 9600);
            await service.UserOptions.LoadUserSetupOptionsAsync(1, 2);

            Assert.Equal(3, service.ComputerOptions.LocalPD.Port);
            Assert.Equal(9600, service.ComputerOptions.LocalPD.PortSpeed);
            Assert.False(service.ComputerOptions.LocalPD.IsDefault);
            Assert.True(service.UserOptions.Lockchart.LockchartFlipped);
        }

        [Fact]
        public async Task TheInstallationOptionsSavedAreTheCombinedOnesSetWithTheirOwnAllowedCylinders()
        {
            IInstallationSetupOptionsCombinedData saved = null;
            var container = new Mock<ISetupOptionsEntityContainer>();
            container.Setup(c => c.SaveInstallationSetupOptionsToDatabaseAsync(7, It.IsAny<IInstallationSetupOptionsCombinedData>()))
                .Callback<int, IInstallationSetupOptionsCombinedData>((id, d) => saved = d).Returns(Task.CompletedTask);
            var service = new SetupOptionsService(Factory(container.Object));
            var edited = new InstallationSetupOptionsCombinedData { OverdueRefreshTime = 15, DefaultCylinderType = CylinderSidesType.MechanicalElectronic };
            edited.AllowedCylindersOptions.Allow(CylinderSideType.Mechanical, CylinderSideType.Electronic, true);

            service.InstallationOptions.SetOptionsFromCombinedData(edited);
            edited.AllowedCylindersOptions.Allow(CylinderSidesType.KeyLessNone, true);
            await service.InstallationOptions.SaveInstallationSetupOptionsToDatabaseAsync(7);

            Assert.Equal(15, saved.OverdueRefreshTime);
            Assert.Equal(CylinderSidesType.MechanicalElectronic, service.InstallationOptions.System.DefaultCylinderType);
            Assert.True(saved.AllowedCylindersOptions.IsAllowed(CylinderSidesType.MechanicalElectronic));
            Assert.False(saved.AllowedCylindersOptions.IsAllowed(CylinderSideType.Electronic, CylinderSideType.Mechanical));
            Assert.False(saved.AllowedCylindersOptions.IsAllowed(CylinderSideType.KeyLess, CylinderSideType.None));
        }
    }
}
