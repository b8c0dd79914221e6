using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Interfaces.UI.ContextOptions;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Users;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.ViewManager;
using OnlineSOs.Enumerations.Systems;
using Types.General;
using Types.Views;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The main window's menu once a user signs in, through the program as the start builds it.
    /// </summary>
    [Collection("IoC")]
    public class MainWindowJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// A factory's super user, who holds the administration's rights, with a system open: each
        /// tile of the main menu asks for its frame or opens its view, through its own command or
        /// the general option.
        /// </summary>
        [Fact]
        public async Task OnceAUserSignsInEachTileOfTheMainMenuOpensItsArea()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            var opened = new List<object>();
            var messages = _program.ClassFactory.Managers.MessageManager();
            messages.Subscribe<ShowFrameMessage>(m => opened.Add(m.FrameType));
            messages.Subscribe<OpenViewMessage>(m => opened.Add(m.ViewType));

            foreach (IContextOption category in main.MainMenu)
            {
                Assert.True(category.IsVisible);
                foreach (IContextOption tile in category.SubItems)
                    tile.Command.Execute(tile.CommandParameter);
            }

            // The generator's card opens once the generator is read.
            await ProgramFixture.Until(() => opened.Contains(ViewType.SystemCYMENEXGeneratorCard));
            opened.Remove(ViewType.SystemCYMENEXGeneratorCard);
            Assert.Equal(new List<object>
            {
                FrameType.SystemList, FrameType.KeyList, FrameType.CylinderList, FrameType.Lockchart, FrameType.KeyRegistry, FrameType.UserList,
                FrameType.PDList, ViewType.WipeCenter, ViewType.ElectronicInformationPortSelection,
                FrameType.ElectronicProductsList, FrameType.FirmwareList, FrameType.DownloaderList, FrameType.BootloaderList, FrameType.MappingList,
                FrameType.RemoteProgrammingDeviceList, FrameType.AuditTrailList,
                FrameType.InstallationList, FrameType.AdminToolUserList, FrameType.AdminToolDatabaseUpdateList, FrameType.AAKeyListFrame,
                FrameType.System_ResellerAssignment,
                FrameType.SetupOptions, FrameType.PersonalSettings, FrameType.AutomaticBackupSettings, ViewType.UserInformation, ViewType.RevokeSessionAskUserName
            }, opened);
        }

        /// <summary>
        /// A user of an installation that is not the factory is not offered the administration,
        /// and with no system open the system's lists open nothing.
        /// </summary>
        [Fact]
        public async Task WithoutTheAdministrationsRightOrAnOpenSystemTheirTilesOpenNothing()
        {
            var main = await _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser },
                new InstallationSO { ID = 1, Name = "Own", InstallationType = InstallationSOType.LockingSystem });
            await ProgramFixture.Until(() => main.MainMenu != null);
            var opened = new List<object>();
            var messages = _program.ClassFactory.Managers.MessageManager();
            messages.Subscribe<ShowFrameMessage>(m => opened.Add(m.FrameType));
            messages.Subscribe<OpenViewMessage>(m => opened.Add(m.ViewType));

            foreach (ContextOptionType type in new[] { ContextOptionType.KeyList, ContextOptionType.CylinderList, ContextOptionType.ShowLockChart,
                ContextOptionType.CKeyList, ContextOptionType.ShowPDList, ContextOptionType.ShowRemotePD })
            {
                IContextOption tile = main.MainMenu.GetContextOption(type);
                tile.Command.Execute(tile.CommandParameter);
            }

            Assert.Empty(opened);
            Assert.False(main.MainMenu.GetContextOption(CategoryContextOptionsType.AdministrationCategory).IsVisible);
            IContextOption generator = main.MainMenu.GetContextOption(ContextOptionType.ShowSystemCYMENEXGenerator);
            Assert.False(generator.Command.CanExecute(generator.CommandParameter));
        }
    }
}
