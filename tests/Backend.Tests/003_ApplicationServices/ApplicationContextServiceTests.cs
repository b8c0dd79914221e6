using System.Collections.Generic;
using System.Threading.Tasks;
using ContextService = ApplicationServices.ApplicationContextServices.ApplicationContextService;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Services.Users;
using Moq;
using Types.General;
using Types.Programming;
using Xunit;

namespace Backend.Tests.ApplicationServices
{
    public class ApplicationContextServiceTests
    {
        private static ContextService NewContext() =>
            new ContextService(new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock }.Object);

        [Fact]
        public void SigningInResetsTheFailedAttemptsAndMarksTheUserAuthenticated()
        {
            var context = NewContext();
            Assert.Equal(3, context.User.AttemptsLeft);
            Assert.False(context.User.IsAuthenticated);

            context.User.AuthenticatedUser = new Mock<IUser>().Object;

            Assert.True(context.User.IsAuthenticated);
            Assert.Equal(3, context.User.AttemptsLeft);
            Assert.NotNull(context.Systems.OpenedSystems);
        }

        [Fact]
        public void TheInstallationTypeIsTheCurrentInstallationsAndApartFromTheProgramType()
        {
            var context = NewContext();
            var installation = new Mock<IInstallation>();
            installation.SetupGet(i => i.InstallationType).Returns(InstallationType.CLIQConnect);
            var changed = new List<string>();
            context.Installation.OnChanged += (s, e) => changed.Add(e.PropertyName);

            context.Installation.CurrentInstallation = installation.Object;

            Assert.Equal(InstallationType.CLIQConnect, context.Installation.InstallationType);
            Assert.NotEqual(InstallationType.CLIQConnect, context.Installation.ProgramType);
            Assert.Contains("InstallationType", changed);
        }

        [Fact]
        public void ClearingTheSystemSelectionsKeepsTheInstallationAndUserSelections()
        {
            var selected = NewContext().SelectedListItems;
            var installation = new Mock<IInstallation>().Object;
            var user = new Mock<IUser>().Object;
            selected.SelectedInstallation = installation;
            selected.SelectedUser = user;
            selected.SelectedSystem = new Mock<Interfaces.Entities.Systems.ISystem>().Object;
            selected.LastSelectedKeyPosition = 4;

            selected.ClearSelectedSystemElements();

            Assert.Null(selected.SelectedSystem);
            Assert.Null(selected.LastSelectedKeyPosition);
            Assert.Same(installation, selected.SelectedInstallation);
            Assert.Same(user, selected.SelectedUser);
        }

        [Fact]
        public async Task CylindersToProgramAreLoadedOnceUntilCleared()
        {
            var program = NewContext().SelectedListProgramItems;
            Assert.Null(program.SelectedCylinders);
            var cylinders = new HashSet<ProgrammingCylinderSideWithId>();

            await program.LoadCylinders(Task.FromResult<ISet<ProgrammingCylinderSideWithId>>(cylinders));
            Assert.Same(cylinders, program.SelectedCylinders);

            program.ClearCylinders();
            Assert.Null(program.SelectedCylinders);
        }
    }
}
