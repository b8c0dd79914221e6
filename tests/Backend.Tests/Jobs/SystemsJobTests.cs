using System;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Moq;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.Systems;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.DataContainers.SystemLoaders;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The system jobs from the system list and its cards, through the program as the start
    /// builds it to the server's contracts.
    /// </summary>
    [Collection("IoC")]
    public class SystemsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The list reads the current installation's systems and selects the first; opening it
        /// reads it through the open operation and loads it section by section, the sections no
        /// operation serves left unloaded.
        /// </summary>
        [Fact]
        public async Task TheListShowsTheSystemsOfTheCurrentInstallationAndOpensTheSelectedOneSectionBySection()
        {
            await _program.SignIn();

            var opened = await _program.OpenSystem(5);

            var systems = _program.Contract<ISystemsServiceContract>();
            systems.Verify(s => s.GetSystemsRange(It.Is<GetSystemsRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.IdInstallation == 7)));
            systems.Verify(s => s.OpenSystem(It.Is<OpenSystemServerMessage>(m => m.IDInstallation == 7 && m.IDSystem == 5)), Times.Once);
            Assert.Same(opened, _program.Context.Systems.OpenedSystems.ActiveSystem);
            Assert.Equal("S-5", opened.System.SystemNo);
            Assert.Equal(SystemLoaderSectionStatus.Completed, opened.LoaderProgress.DetailedStatus.SystemInformation);
            Assert.Equal(SystemLoaderSectionStatus.NotStarted, opened.LoaderProgress.DetailedStatus.KeyGroups);
        }
    }
}
