using System.Threading.Tasks;
using Actions.Customization;
using Backend.Tests.ViewModels;
using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using CustomizationServices.ConfigurationService;
using DataModel.ElectronicProducts;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.DCS;
using Interfaces.UI.Configuration;
using MessagesManager.Messages.ViewManager;
using Moq;
using Types.ElectronicProducts;
using Types.General;
using Types.Views;
using Xunit;

namespace Backend.Tests.Commands
{
    /// <summary>
    /// The admin tool's settings commands, as the class factory resolves them, down to the
    /// configuration container.
    /// </summary>
    [Collection("IoC")]
    public class AdminToolCommandTests : AdministrationFixture
    {
        private readonly Mock<IConfigurationEntityContainer> _configuration = new Mock<IConfigurationEntityContainer>();

        public AdminToolCommandTests() : base(typeof(CmdShowRPDAthenticatorCard), typeof(CmdSaveSelectedDeployEnvironment), typeof(CmdSavePreSelectedElectronicProducts))
        {
            Factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>().GetEntityContainer<IConfigurationEntityContainer>()).Returns(_configuration.Object);
            Factory.Setup(f => f.Managers.ActionManager().CustomizationActions).Returns(new CustomizationActions(Factory.Object));
            Factory.Setup(f => f.Entities.GenerateEntity<IElectronicProduct>()).Returns(() => new ElectronicProduct());
            Service<IConfigurationService>(new ConfigurationService(Factory.Object));
        }

        [Fact]
        public void TheRemoteDeviceAuthenticatorCardIsOpened()
        {
            Factory.Object.Commands.ResolveCommand<CmdShowRPDAthenticatorCard>().Execute(new CmdParamsShowRPDAthenticatorCard());

            Messages.Verify(m => m.Send(It.Is<OpenViewMessage>(o => o.ViewType == ViewType.RPDAuthenticator)));
        }

        [Fact]
        public void TheChosenDeploymentEnvironmentIsSavedUnderTheVersionOfTheDCSSettings()
        {
            _configuration.Setup(c => c.GetConfigurationDataDCS()).Returns(Mock.Of<IConfigurationDataDCS>(d => d.RecordVersion == 4));
            var chosen = Mock.Of<IDCSDeployEnvironment>(e => e.Description == "Test" && e.HRef == "https://dcs.test/");

            Factory.Object.Commands.ResolveCommand<CmdSaveSelectedDeployEnvironment>().Execute(new CmdParamsSaveSelectedDeployEnvironment { DCSDeployEnvironment = chosen });

            _configuration.Verify(c => c.SetDCSDeploymentEnvironment(4, It.Is<IDCSDeploymentEnvironmentInformation>(e => e.Description == "Test" && e.URL == "https://dcs.test/")));
        }

        /// <summary>
        /// The dynamic key has no product in the card and keeps the one stored.
        /// </summary>
        [Fact]
        public async Task EachPreselectedProductChangedIsSetUnderTheVersionTheServerHoldsThen()
        {
            _configuration.SetupSequence(c => c.GetConfigurationDataPreselectedElectronicProducts())
                .Returns(Mock.Of<IConfigurationDataPreselectedElectronicProducts>(p => p.AAKeyElectronicProductID == 1 && p.CKeyElectronicProductID == 2 && p.DynamicKeyElectronicProductID == 3 && p.RecordVersion == 10))
                .Returns(Mock.Of<IConfigurationDataPreselectedElectronicProducts>(p => p.AAKeyElectronicProductID == 5 && p.CKeyElectronicProductID == 2 && p.DynamicKeyElectronicProductID == 3 && p.RecordVersion == 11))
                .Returns(Mock.Of<IConfigurationDataPreselectedElectronicProducts>(p => p.AAKeyElectronicProductID == 5 && p.CKeyElectronicProductID == 6 && p.DynamicKeyElectronicProductID == 3 && p.RecordVersion == 12));
            var save = new CmdParamsSavePreSelectedElectronicProducts
            {
                Mode = UIBehaviour.Update,
                AAKeyElectronicProduct = new ElectronicProduct { ID = 5 },
                CKeyElectronicProduct = new ElectronicProduct { ID = 6 },
            };

            await Factory.Object.Commands.ResolveCommand<CmdSavePreSelectedElectronicProducts>().ExecuteAsync(save);

            _configuration.Verify(c => c.SetConfigurationDataPreselectedElectronicProductAsync(10, (int)PreselectedElectronicProductType.AAKey, 1, 5));
            _configuration.Verify(c => c.SetConfigurationDataPreselectedElectronicProductAsync(11, (int)PreselectedElectronicProductType.CKey, 2, 6));
            _configuration.Verify(c => c.SetConfigurationDataPreselectedElectronicProductAsync(It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>(), It.IsAny<int>()), Times.Exactly(2));
        }
    }
}
