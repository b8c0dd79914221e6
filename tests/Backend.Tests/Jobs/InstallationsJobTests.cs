using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using CustomExceptions.Entities.Installation;
using Interfaces.Services;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Messages.Installations;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.General;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The installations the server sends, read by the main window through the program's service
    /// and dispatcher.
    /// </summary>
    [Collection("IoC")]
    public class InstallationsJobTests : System.IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        [Fact]
        public async Task AUserOfTheFactoryListsTheServersInstallationsWithTheirTypesAndAnUnknownTypeIsRefused()
        {
            var main = await _program.SignInAtTheFactoryAsync();

            Assert.Equal(InstallationType.Factory, _program.Context.Installation.CurrentInstallation.InstallationType);
            Assert.Equal(new[] { (1, InstallationType.Factory), (2, InstallationType.CLIQExpress) }, main.InstallationList.Select(i => (i.ID, i.InstallationType)));
            Assert.True(main.IsAdministrationMenuAuthorized);

            _program.Contract<IInstallationsServiceContract>()
                .Setup(i => i.GetInstallationByID(It.Is<GetInstallationByIDServerMessage>(m => m.IDInstallation == 9)))
                .Returns(new InstallationSO { ID = 9, InstallationType = InstallationSOType.Unknown });
            Assert.Throws<InstallationTypeNotValidException>(() => _program.Service<IInstallationService>().GetInstallationByID(9));
        }
    }
}
